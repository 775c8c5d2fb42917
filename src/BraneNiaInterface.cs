/*
 * Abstract MonoBehaviour listing the platform operations that BraneNia forwards to. BraneNia adds
 * one concrete subclass to its own GameObject and holds it as impl. The getters and AutoLogin
 * return values directly, while the other operations return void.
 */
using UnityEngine;

public abstract class BraneNiaInterface : MonoBehaviour {

	public abstract void SetDebugMode(bool debug);
	public abstract void SetConfigUrl(string url);
	public abstract void Init(string appid, string appkey, bool showLog);
	public abstract bool HasLogined(string loginType);
	public abstract string GetLoginType();
	public abstract string GetAccountID();
	public abstract string GetToken();
	public abstract string GetNickName();
	public abstract void Login(string loginType);
	/// <summary>
	/// This default applies only to calls made through this type. BraneNia.Logout always passes its
	/// own argument.
	/// </summary>
	public abstract void Logout(string loginType = null);
	public abstract void BindLogin(string loginType);
	public abstract void Pay(string order, string price, string productId, string productName, string productDetail, string currency);
	public abstract void Share(string socialPlatform, string title, string textContent, string netImgUrl, string shareContentUrl);

	public abstract string AutoLogin();
}
