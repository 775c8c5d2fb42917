/*
 * Unity-side front end for a native login, payment and sharing SDK, kept as one persistent
 * GameObject reached through Instance. On first use, Instance builds that object and attaches a
 * platform implementation: BraneNiaAndroid on Android, BraneNiaUnity elsewhere. Every api method
 * forwards to that implementation. The public virtual On methods take JSON strings, read their
 * fields and raise the matching Action callbacks, logging failures as errors first. GetRequest and
 * HandleResponse support plain HTTP GET calls to a game server and turn transport and parse
 * failures into the ERROR_ codes.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using MiniJSON;
using SDKUtils;

public class BraneNia : MonoBehaviour
{
	/// <summary>
	/// Codes passed to the fail callbacks. HandleResponse itself only produces ERROR_HTTP and
	/// ERROR_JSON; the sample passes 6 (ERROR_PROTOCOL) when the server status is not "0".
	/// </summary>
	public const int ERROR_NONE = 0;
	public const int ERROR_CANCEL = 1;
	public const int ERROR_UNKNOWN = 2;
	public const int ERROR_NETWORK = 3;
	public const int ERROR_HTTP = 4;
	public const int ERROR_JSON = 5;
	public const int ERROR_PROTOCOL = 6;
	public const int ERROR_STATUS = 7;

	/// <summary>
	/// Set by Init. When true, GetRequest logs each URL and HandleResponse logs each response body.
	/// </summary>
	public bool enableLog = false;
	public Action<string> onInitSuccess;
	public Action<int, string> onInitFail;
	/// <summary>
	/// Receives userId, token and loginType, in that order, from VerifyLoginTokenInternal.
	/// </summary>
	public Action<string, string, string> onLoginSuccess;
	public Action<int, string> onLoginFail;
	/// <summary>
	/// Receives itemID first, then orderID.
	/// </summary>
	public Action<string, string> onPaySuccess;
	public Action<int, string> onPayFail;

	public SDKLoginType sdkLoginType;

	#region api

	/// <summary>
	/// Assigned only in CreateInstance. Every api method below dereferences it, so they rely on
	/// this object having been made through Instance.
	/// </summary>
	private BraneNiaInterface impl;

	public void SetDebugMode(bool debug)
	{
		impl.SetDebugMode(debug);
	}

	public void SetConfigUrl(string url)
	{
		impl.SetConfigUrl(url);
	}

	/// <summary>
	/// Stores showLog in enableLog before forwarding, so HTTP logging here follows the same switch
	/// as the platform SDK.
	/// </summary>
	public void Init(string appid, string appkey, bool showLog)
	{
		enableLog = showLog;
		impl.Init(appid, appkey, showLog);
	}

	public bool HasLogined(string loginType)
	{
		return impl.HasLogined(loginType);
	}

	public string GetLoginType()
	{
		return impl.GetLoginType();
	}

	public string GetAccountID()
	{
		return impl.GetAccountID();
	}

	public string GetToken()
	{
		return impl.GetToken();
	}

	public string GetNickName()
	{
		return impl.GetNickName();
	}

	public void Login(string loginType)
	{
		impl.Login(loginType);
	}

	/// <summary>
	/// Passes the enum member's name as the string login type.
	/// </summary>
	public void Login(SDKLoginType loginType)
	{
		Login(loginType.ToString());
	}

	public string AutoLogin()
	{
		return impl.AutoLogin();
	}

	/// <summary>
	/// A null loginType is passed through to the implementation unchanged.
	/// </summary>
	public void Logout(string loginType = null)
	{
		impl.Logout (loginType);
	}

	public void BindLogin(string loginType)
	{
		impl.BindLogin(loginType);
	}
			
	public void Pay(string order, string price, string productId, string productName, string productDetail, string currency)
	{
		impl.Pay(order, price, productId, productName, productDetail, currency);
	}

	public void Share(string socialPlatform, string title, string textContent, string netImgUrl, string shareLinkUrl)
	{
		impl.Share(socialPlatform, title, textContent, netImgUrl, shareLinkUrl);
	}
	#endregion

	public virtual void OnInitSuccess(string args)
	{
		if(onInitSuccess != null)
		{
			onInitSuccess.Invoke(args);
		}
	}

	/// <summary>
	/// Expects a JSON object with errCode (any value Convert.ToInt32 accepts) and a string message.
	/// A missing key throws KeyNotFoundException, and JSON that is not an object leaves data null.
	/// </summary>
	public virtual void OnInitFail(string json)
	{
		Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
		OnInitFailInternal(Convert.ToInt32(data["errCode"]), (string)data["message"]);
	}

	public void OnInitFailInternal(int error, string message)
	{
		Debug.LogError(message);
		if(onInitFail != null)
		{
			onInitFail.Invoke(error, message);
		}
	}

	/// <summary>
	/// Login success arrives here. The fields are read with ToString, so numeric values are
	/// accepted. They then go to VerifyLoginTokenInternal, which a subclass can override to check
	/// the token before onLoginSuccess is raised.
	/// </summary>
	public virtual void VerifyLoginToken(string json)
	{
		Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
		VerifyLoginTokenInternal(data["userId"].ToString(), data["token"].ToString(), data["loginType"].ToString());
	}

	public virtual void OnLoginFail(string json)
	{
		Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
		OnLoginFailInternal(Convert.ToInt32(data["errCode"]), (string)data["message"]);
	}

	public virtual void OnPaySuccess(string json)
	{
		Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
		// Both fields are cast to string, so they must be JSON strings, unlike the ToString reads
		// in VerifyLoginToken.
		OnPaySuccessInternal((string)data["itemID"], (string)data["orderID"]);
	}

	public virtual void OnPayFail(string json)
	{
		Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
		OnPayFailInternal(Convert.ToInt32(data["errCode"]), (string)data["message"]);
	}

	internal virtual void VerifyLoginTokenInternal(string userId, string token, string loginType)
	{
		if(onLoginSuccess != null)
		{
			onLoginSuccess.Invoke(userId, token, loginType);
		}
	}

	public void OnLoginFailInternal(int error, string message)
	{
		Debug.LogError(message);
		if(onLoginFail != null)
		{
			onLoginFail.Invoke(error, message);
		}
	}

	internal void OnPaySuccessInternal(string itemID, string orderID)
	{
		if(onPaySuccess != null)
		{
			onPaySuccess.Invoke(itemID, orderID);
		}
	}

	internal void OnPayFailInternal(int error, string message)
	{
		Debug.LogError(message);
		if(onPayFail != null)
		{
			onPayFail.Invoke(error, message);
		}
	}

	/// <summary>
	/// Set by the Awake of the first BraneNia to wake.
	/// </summary>
	private static BraneNia _instance;

	public static BraneNia Instance{
		get
		{
			// CreateInstance does not assign _instance itself. AddComponent runs Awake at once,
			// and Awake stores it.
			return _instance ?? CreateInstance();
		}
	}

	private static BraneNia CreateInstance()
	{
		GameObject go = new GameObject("BraneNia");
		BraneNia reval = go.AddComponent<BraneNia>();
		// Picks the bridge by runtime platform and puts it on the same GameObject as this
		// component.
		reval.impl = Application.platform == RuntimePlatform.Android ? (BraneNiaInterface)go.AddComponent<BraneNiaAndroid>() : go.AddComponent<BraneNiaUnity>();
		return reval;
	}

	protected virtual void Awake()
	{
		// Keeps one instance across scenes. A later copy destroys its whole GameObject
		// immediately, while the first one survives scene loads.
		if(_instance != null)
		{
			DestroyImmediate(gameObject);
		}
		else
		{
			_instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	public UnityWebRequest GetRequest(string serverUrl, string relativePath, Dictionary<string, string> args)
	{
		StringBuilder requestCode = new StringBuilder(serverUrl);

		if(!serverUrl.EndsWith("/"))
		{
			requestCode.Append("/");
		}

		requestCode.Append(relativePath);
		if(args != null && args.Count > 0)
		{
			requestCode.Append("?");
			int i = 0;
			foreach(KeyValuePair<string, string> pair in args)
			{
				requestCode.Append(WWW.EscapeURL(pair.Key)+ "=" + WWW.EscapeURL(pair.Value));
				// The counter puts "&" between pairs but not after the last one.
				if(++i < args.Count)
				{
					requestCode.Append("&");
				}
			}
		}

		UnityWebRequest www = UnityWebRequest.Get (requestCode.ToString());

		if(enableLog)
		{
			Debug.Log ("Get:" + www.url);
		}

		return www;
	}

	internal delegate void ErrorHandler(int errorCode, string message);
	internal delegate void ResponseHandler(Dictionary<string, object> response);

	internal void HandleResponse(UnityWebRequest www, ResponseHandler responseHandler, ErrorHandler errorHandler)
	{
		if(!string.IsNullOrEmpty(www.error))  // error
		{
			Debug.LogWarning (www.error);
			errorHandler (ERROR_HTTP, www.error);
		}
		else
		{
			if(enableLog)
			{
				Debug.Log("Response:" + www.downloadHandler.text);
			}

			// The try also covers responseHandler. Any exception thrown inside the handler, such
			// as a missing key, is therefore reported as ERROR_JSON with the exception message.
			try
			{
				Dictionary<string, object> data = JsonParse (www.downloadHandler.text);

				responseHandler (data);

			}
			catch(Exception ex) // fail
			{
				Debug.LogException(ex);
				errorHandler(ERROR_JSON, ex.Message);
			}
		}
	}

	public static string JsonSerialize(System.Collections.IDictionary data)
	{
		return Json.Serialize (data);
	}

	/// <summary>
	/// Returns null when the text is not a JSON object. A handler that then indexes the result
	/// throws, and HandleResponse reports that as ERROR_JSON.
	/// </summary>
	protected Dictionary<string, object> JsonParse(string jsonStr)
	{
		return Json.Deserialize(jsonStr) as Dictionary<string, object>;
	}
}
