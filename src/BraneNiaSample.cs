/*
 * Demo MonoBehaviour wiring UI buttons to the SDK. Start asks braneNiaLogin to log in and shows
 * the result. StartGame and Back switch panels; each StartGame adds one OnLoginEvent handler to
 * BraneNia.onLoginSuccess and each Back removes one. StartPay first asks the game server for an
 * order ID over HTTP GET, then calls BraneNia.Pay with it, sending failures to BraneNia's pay-fail
 * callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class BraneNiaSample : MonoBehaviour 
{
	/// <summary>
	/// Base URL for GetRequest. It already ends in "/", so GetRequest adds no separator.
	/// </summary>
	public const string gameServerUrl = "http://203.0.113.16:51880/users/";
	public const string requestPath = "checkTokenID";

	public BraneNiaLogin braneNiaLogin;
	public Button buttonEnterGame;
	public Button buttonLogout;
	public Button buttonBindFacebook;
	public RectTransform panelLoading;
	public RectTransform panelMain;
	public Text textStatus;

	// use this for initialization
	void Start () 
	{
		textStatus.text = string.Empty;

		braneNiaLogin.Login(OnLoginSuccess, OnLoginFail);
	}

	void OnLoginSuccess()
	{
		textStatus.text = "Login Success";
		buttonEnterGame.gameObject.SetActive(true);
		buttonLogout.gameObject.SetActive(true);
	}

	void OnLoginFail()
	{
		textStatus.text = "Login Fail";
	}

	public void Pay()
	{
		BraneNia.Instance.Pay("12345", "100", "1001", "test1", "test1", "USD");
	}

	public void Share()
	{
		BraneNia.Instance.Share("facebook", "test title", "test content", string.Empty, "http://share.example");
	}

	public void Back()
	{
		panelLoading.gameObject.SetActive(true);
		panelMain.gameObject.SetActive(false);

		BraneNia.Instance.onLoginSuccess -= OnLoginEvent;
	}

	public void OnLoginEvent(string userId, string token, string loginType)
	{
		// Disables the bind button once a facebook login is reported, matching the check in
		// StartGame.
		if(loginType == SDKLoginType.facebook.ToString())
		{
			buttonBindFacebook.interactable = false;
		}
	}

	public void StartGame()
	{
		panelLoading.gameObject.SetActive(false);
		panelMain.gameObject.SetActive(true);

		// Binding is offered only while no facebook login exists.
		buttonBindFacebook.interactable = !BraneNia.Instance.HasLogined (SDKLoginType.facebook.ToString());

		// register again
		BraneNia.Instance.onLoginSuccess += OnLoginEvent;
	}

	public void BindFacebook()
	{
		BraneNia.Instance.BindLogin (SDKLoginType.facebook.ToString());
	}

	public void Logout()
	{
		// Clears the saved key and logs out before the new Login call, and only afterwards hides
		// the in-game buttons.
		PlayerPrefs.DeleteKey("LastLoginType");
		BraneNia.Instance.Logout ();

		braneNiaLogin.Login(OnLoginSuccess, OnLoginFail);

		buttonLogout.gameObject.SetActive(false);
		buttonEnterGame.gameObject.SetActive(false);
		textStatus.text = "not login";
	}

	public void StartPay(string price, string productId, string productName, string productDetail, string currency = "")
	{
		StartCoroutine(CreateOrder(price, productId, productName, productDetail, currency));
	}

	/// <summary>
	/// Waits one frame, then sends a GET to gameServerUrl plus billing/createOrder?productId=…. On
	/// status "0" it pays with the server's orderID. Any other status reports code 6 with the
	/// server message, and HTTP or parse errors arrive through HandleResponse as ERROR_HTTP or
	/// ERROR_JSON.
	/// </summary>
	public IEnumerator CreateOrder(string price, string productId, string productName, string productDetail, string currency)
	{
		yield return null;

		Dictionary<string, string> args = new Dictionary<string, string>();
		Dictionary<string, string> data = new Dictionary<string, string>();

		args["productId"] = productId;

		string requestPath = "billing/createOrder";
		// using disposes the request once the response has been handled.
		using(UnityWebRequest www = BraneNia.Instance.GetRequest(gameServerUrl, requestPath, args))
		{
			yield return www.Send();

			BraneNia.Instance.HandleResponse(www, (response)=> {
				// Status is compared as text, so a numeric 0 and the string "0" both pass.
				if(response["status"].ToString() == "0")
				{
					BraneNia.Instance.Pay(response["orderID"].ToString(), price, productId, productName, productDetail, currency);
				}
				else
				{
					BraneNia.Instance.OnPayFailInternal(6, response["message"].ToString());
				}
			}, BraneNia.Instance.OnPayFailInternal);
		}
	}
}
