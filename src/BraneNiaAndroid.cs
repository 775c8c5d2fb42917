/*
 * Implements every BraneNiaInterface operation by calling a static method of a native Java class.
 * Awake looks up the class and OnDestroy disposes it, so calls work only while the component is
 * alive. Each override forwards its arguments to a lowerCamelCase Java method through one of two
 * SDKCall helpers. Both helpers log and swallow any exception, and the value-returning one then
 * returns the type's default.
 */
using UnityEngine;
using System;
using SDKUtils;

/// <summary>
/// Branenia.
/// Android implementation that forwards calls to the native SDK class.
/// </summary>
public class BraneNiaAndroid : BraneNiaInterface 
{
	AndroidJavaClass androidInterface;

	protected void Awake()
	{
		androidInterface = new AndroidJavaClass ("net.galnorel.sdk.BraneNia");
	}

	protected void OnDestroy()
	{
		androidInterface.Dispose();
	}

	/// <summary>
	/// Returns default(T) on any exception, so callers of HasLogined or the string getters see a
	/// Java failure as false or null.
	/// </summary>
	public T SDKCall<T>(string method, params object[] args)
	{
		try
		{
			return androidInterface.CallStatic<T>(method, args);
		}
		catch(Exception e)
		{
			Debug.LogException(e);
			return default(T);
		}
	}

	/// <summary>
	/// Logs each method name before calling, which the value-returning overload does not do.
	/// </summary>
	public void SDKCall(string method, params object[] args)
	{
		try
		{
			Debug.Log ("Call Android Method:" + method);
			androidInterface.CallStatic (method, args);
		}
		catch(Exception e)
		{
			Debug.LogException(e);
		}
	}

	public override void SetConfigUrl(string url)
	{
		SDKCall("setConfigUrl", url);
	}

	public override void SetDebugMode(bool debug)
	{
		SDKCall("setDebugMode", debug);
	}

	public override bool HasLogined(string loginType)
	{
		return SDKCall<bool>("hasLogined", loginType);
	}

	public override string GetLoginType()
	{
		return SDKCall<string>("getLoginType");
	}

	public override string GetAccountID()
	{
		return SDKCall<string>("getAccountID");
	}

	public override string GetToken()
	{
		return SDKCall<string>("getToken");
	}

	public override string GetNickName()
	{
		return SDKCall<string>("getNickName");
	}

	/// <summary>
	/// showLog is not forwarded to Java; BraneNia.Init keeps it for its own HTTP logging.
	/// </summary>
	public override void Init(string appid, string appkey, bool showLog)
	{
		SDKCall ("init", appid, appkey);
	}

	public override void Login(string loginType)
	{
		SDKCall ("login", loginType);
	}

	public override void Logout(string loginType)
	{
		SDKCall ("logout", loginType);
	}

	public override string AutoLogin()
	{
		return SDKCall<string>("autoLogin");
	}

	public override void BindLogin(string loginType)
	{
		SDKCall ("bindLogin", loginType);
	}

	/// <summary>
	/// price reaches Java as the string it was given.
	/// </summary>
	public override void Pay(string order, string price, string productId, string productName, string productDetail, string currency)
	{
		SDKCall ("pay", order, price, productId, productName, productDetail, currency);
	}

	public override void Share (string socialPlatform, string title, string textContent, string netImgUrl, string shareContentUrl)
	{
		SDKCall ("share", socialPlatform, title, textContent, netImgUrl, shareContentUrl);
	}
}
