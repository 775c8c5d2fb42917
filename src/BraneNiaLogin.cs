using System;
using UnityEngine;

/// <summary>
/// Signs the sample in through BraneNia: initialises the SDK once with the app id and key set in
/// the inspector, then logs in with the type of the last successful login (PlayerPrefs
/// "LastLoginType", which BraneNiaSample.Logout clears), else as a guest. Each Login's callbacks
/// run once, for that login only.
/// </summary>
public class BraneNiaLogin : MonoBehaviour
{
    const string LastLoginTypeKey = "LastLoginType";

    public string appId;
    public string appKey;

    private bool mInitDone;
    private Action mOnSuccess;
    private Action mOnFail;

    public void Login(Action onSuccess, Action onFail)
    {
        BraneNia sdk = BraneNia.Instance;
        if (!mInitDone && !string.IsNullOrEmpty(appId))
        {
            sdk.Init(appId, appKey, false);
            mInitDone = true;
        }
        mOnSuccess = onSuccess;
        mOnFail = onFail;
        sdk.onLoginSuccess -= OnLoginSuccess;
        sdk.onLoginFail -= OnLoginFail;
        sdk.onLoginSuccess += OnLoginSuccess;
        sdk.onLoginFail += OnLoginFail;

        string loginType = PlayerPrefs.GetString(LastLoginTypeKey);
        sdk.Login(string.IsNullOrEmpty(loginType) ? SDKLoginType.guest.ToString() : loginType);
    }

    void OnLoginSuccess(string userId, string token, string loginType)
    {
        PlayerPrefs.SetString(LastLoginTypeKey, loginType);
        PlayerPrefs.Save();
        Finish(mOnSuccess);
    }

    void OnLoginFail(int error, string message)
    {
        Finish(mOnFail);
    }

    void Finish(Action done)
    {
        BraneNia.Instance.onLoginSuccess -= OnLoginSuccess;
        BraneNia.Instance.onLoginFail -= OnLoginFail;
        mOnSuccess = null;
        mOnFail = null;
        if (done != null)
        {
            done();
        }
    }
}
