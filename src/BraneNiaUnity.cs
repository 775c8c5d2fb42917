/*
 * Implements a guest-only login backend. Init loads a saved machine id, creating one if absent,
 * and fetches a config file whose "user" and "billing" entries give the server base URLs. A login
 * requested before that fetch finishes is held in queuedLoginAction and replayed or failed once
 * the response arrives. Guest login first creates credentials through users/createVisitorID if
 * none are stored, then posts users/login; both payloads are JSON encrypted with the app key. On
 * success the account id and token are stored and handed to the BraneNia component for
 * verification, and every outcome is reported through BraneNia's callbacks.
 */
using SDKUtils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;


public class BraneNiaUnity : BraneNiaInterface
{
    /// <summary>
    /// Codes passed to OnLoginFailInternal: one for a login or bind type this class does not
    /// handle, one for a non-zero status from the user server.
    /// </summary>
    private const int LoginErrorUnsupportedType = 2;
    private const int LoginErrorPlatform = 6;

    private string appId;
    private string appKey;
    public string userServerUrl;
    public string billingServerUrl;
    public string machineId;

    /// <summary>
    /// Holds the login type asked for while init has not finished. InitCoroutine's callbacks replay
    /// it as a Login call on success, or report it as a login failure, and then clear it; only one
    /// is held, so a later request replaces an earlier one.
    /// </summary>
    public string queuedLoginAction = null;

    public string configUrl = "http://gameconfig.example/GAGameConfig.txt";

    public enum AsyncTaskState
    {
        INIT,
        RUNNING,
        FINISHED,
        FAILED,
        CANCELED
    }

    /// <summary>
    /// Set to INIT in Awake, RUNNING while InitCoroutine waits, then FINISHED or FAILED by its
    /// callbacks. Login and AutoLogin send requests only in FINISHED.
    /// </summary>
    public AsyncTaskState initState
    {
        get;
        set;
    }

    /// <summary>
    /// Sibling component found in Awake that builds requests, parses responses and raises the SDK
    /// callbacks; every request here goes through it.
    /// </summary>
    private BraneNia braneNia;

    private string currentLoginType = null;
    private string token = null;
    private string accountID = null;

    protected void Awake()
    {
        initState = AsyncTaskState.INIT;
        braneNia = GetComponent<BraneNia>();
    }

    public override void SetConfigUrl(string url)
    {
        configUrl = url;
    }

    public override void SetDebugMode(bool debug)
    {
        Debug.LogError("Not supportted");
    }

    /// <summary>
    /// Calls made while the fetch is RUNNING are ignored. After FINISHED or FAILED a call re-reads
    /// prefs and fetches again. Restoring accountID here lets GetAccountID return the last account
    /// before any login.
    /// </summary>
    public override void Init(string appid, string appkey, bool showLog)
    {
        if (initState == AsyncTaskState.RUNNING)
        {
            return;
        }

        appId = appid;
        appKey = appkey;
        machineId = PlayerPrefs.GetString("MachineId");
        accountID = PlayerPrefs.GetString("BraneNia_account");

        // The machine id is generated once and saved, so every guest request from the same install
        // carries the same id.
        if (string.IsNullOrEmpty(machineId))
        {
            machineId = Guid.NewGuid().ToString();
            PlayerPrefs.SetString("MachineId", machineId);
        }

        initState = AsyncTaskState.RUNNING;
        StartCoroutine(InitCoroutine());
    }

    /// <summary>
    /// Expects the key to map to a list whose first element has a "url" string, e.g. "user":
    /// [{"url": "u"}] gives "u". A missing key, or a value that is not a list, gives null.
    /// </summary>
    private string getUrl(Dictionary<string, object> jsobj, string key)
    {
        object val;
        if (jsobj.TryGetValue(key, out val) && val is IList)
        {
            Dictionary<string, object> userServer = (val as IList)[0] as Dictionary<string, object>;
            return userServer["url"] as string;
        }
        return null;
    }

    IEnumerator InitCoroutine()
    {       
        using (UnityWebRequest www = braneNia.GetRequest(configUrl.Substring(0, configUrl.LastIndexOf('/')), configUrl.Substring(configUrl.LastIndexOf('/') + 1), null))
        {
            yield return www.Send();

            braneNia.HandleResponse(
                www,
                (jsobj) =>
                {
                    // The state must be FINISHED before the queued login is replayed, or Login
                    // would queue it again instead of sending it.
                    this.initState = AsyncTaskState.FINISHED;
                    this.userServerUrl = getUrl(jsobj, "user");
                    this.billingServerUrl = getUrl(jsobj, "billing");
                    Debug.Log(this.userServerUrl);

                    braneNia.OnInitSuccess(www.downloadHandler.text);
                    if (queuedLoginAction != null)
                    {
                        Login(queuedLoginAction);
                        queuedLoginAction = null;
                    }
                },
                (error, message) =>
                {
                    // A queued login is failed with the same error, so the caller also gets a
                    // login callback.
                    this.initState = AsyncTaskState.FAILED;
                    this.braneNia.OnInitFailInternal(error, message);
                    if (queuedLoginAction != null)
                    {
                        this.braneNia.OnLoginFailInternal(error, message);
                        queuedLoginAction = null;
                    }
                }
            );
        }
    }

    /// <summary>
    /// Before init finishes the type is queued. In INIT only an error is logged, and the request
    /// waits for Init's fetch. In FAILED or CANCELED the fetch is restarted.
    /// </summary>
    public override void Login(string loginType)
    {
        if (initState != AsyncTaskState.FINISHED)
        {
            queuedLoginAction = loginType;

            if (initState == AsyncTaskState.INIT)
            {
                Debug.LogError("You must call init first!");
            }
            else if (initState != AsyncTaskState.RUNNING)
            {
                StartCoroutine(InitCoroutine());
            }
            return;
        }

        // Compared by the enum member's name. Guest login reuses stored credentials or creates
        // them first.
        if (loginType == SDKLoginType.guest.ToString())
        {
            string username = PlayerPrefs.GetString("BraneNia_username");
            string password = PlayerPrefs.GetString("BraneNia_password");

            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                StartCoroutine(CreateGuest());
            }
            else
            {
                StartCoroutine(LoginWithGuest(username, password));
            }
        }
        else // unknown login type.
        {
            braneNia.OnLoginFailInternal(LoginErrorUnsupportedType, "Unsupported LoginType: " + loginType);
        }
    }

    /// <summary>
    /// Returns the stored account id at once, possibly empty, while the login itself completes
    /// through callbacks. It starts only when account, username and password are all stored. When
    /// init is unfinished the login is queued, but unlike Login no fetch is started.
    /// </summary>
    public override string AutoLogin()
    {
        accountID = PlayerPrefs.GetString("BraneNia_account");

        string username = PlayerPrefs.GetString("BraneNia_username");
        string password = PlayerPrefs.GetString("BraneNia_password");

        if (!string.IsNullOrEmpty(accountID) && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
        {
            if (initState == AsyncTaskState.FINISHED)
            {
                StartCoroutine(LoginWithGuest(username, password));
            }
            else
            {
                queuedLoginAction = SDKLoginType.guest.ToString();
            }
        }
        return accountID;
    }

    private Dictionary<string, string> GetParams()
    {
        Dictionary<string, string> args = new Dictionary<string, string>();
        args["appid"] = appId;
        return args;
    }

    /// <summary>
    /// Needs userServerUrl from a finished init. appid is sent in plain; data is the AES-encrypted
    /// JSON of machine id, local timestamp and ad_id. Transport or parse failures go to
    /// OnLoginFailInternal.
    /// </summary>
    IEnumerator CreateGuest()
    {
        Dictionary<string, string> args = new Dictionary<string, string>();
        Dictionary<string, string> data = new Dictionary<string, string>();
        args["appid"] = appId;
        data["machine_id"] = machineId;
        data["timestamp"] = GetCurTime();
        data["ad_id"] = "0";

        string requestPath = "users/createVisitorID";
        var dataStr = BraneNia.JsonSerialize(data);
        args["data"] = AES.AESEncrypt(dataStr, appKey);
        using (UnityWebRequest www = braneNia.GetRequest(userServerUrl, requestPath, args))
        {
            yield return www.Send();

            braneNia.HandleResponse(
                www,
                OnCreateGuestResponse,
                braneNia.OnLoginFailInternal
            );
        }
    }

    /// <summary>
    /// The new credentials are saved to disk at once, so later runs reuse this guest instead of
    /// creating another, and then a login starts with them.
    /// </summary>
    private void OnCreateGuestResponse(Dictionary<string, object> jsobj)
    {
        JsonResponse jsonobj = new JsonResponse(jsobj);

        if (jsonobj.status == "0"/* success*/)
        {
            string username = jsonobj.data["visitorID"].ToString();
            string password = jsonobj.data["password"].ToString();
            PlayerPrefs.SetString("BraneNia_username", username);
            PlayerPrefs.SetString("BraneNia_password", password);
            PlayerPrefs.Save();
            
            StartCoroutine(LoginWithGuest(username, password));
        }
        else
        {
            braneNia.OnLoginFailInternal(LoginErrorPlatform, jsonobj.message);
        }
    }

    /// <summary>
    /// Uses the same encrypted envelope as CreateGuest, adding usertype and the stored credentials.
    /// </summary>
    IEnumerator LoginWithGuest(string username, string password)
    {
        Dictionary<string, string> args = new Dictionary<string, string>();
        Dictionary<string, string> data = new Dictionary<string, string>();
        args["appid"] = appId;
        data["machine_id"] = machineId;
        data["timestamp"] = GetCurTime();
        data["ad_id"] = "0";
        data["usertype"] = "0";
        data["username"] = username;
        data["password"] = password;

        var dataStr = BraneNia.JsonSerialize(data);
        args["data"] = AES.AESEncrypt(dataStr, appKey);

        string requestPath = "users/login";
        using (UnityWebRequest www = braneNia.GetRequest(userServerUrl, requestPath, args))
        {
            yield return www.Send();

            braneNia.HandleResponse(
                www,
                (jsobj) => { OnLoginResponse(jsobj, SDKLoginType.guest.ToString()); },
                braneNia.OnLoginFailInternal
            );
        }
    }

    /// <summary>
    /// On success the type, account id and token are recorded before verification, so HasLogined is
    /// already true while VerifyLoginTokenInternal runs. The account id is persisted for AutoLogin.
    /// </summary>
    private void OnLoginResponse(Dictionary<string, object> jsobj, string loginType)
    {
        JsonResponse jsonobj = new JsonResponse(jsobj);

        if (jsonobj.status == "0"/* success */)
        {
            currentLoginType = loginType;
            accountID = jsonobj.data["account_id"].ToString();
            PlayerPrefs.SetString("BraneNia_account", accountID);
            token = jsonobj.data["tokenID"].ToString();

            braneNia.VerifyLoginTokenInternal(accountID, token, loginType);
        }
        else
        {
            // Dropping the stored credentials makes the next guest Login go through CreateGuest
            // and get a new guest account.
            PlayerPrefs.DeleteKey("BraneNia_password");
            PlayerPrefs.DeleteKey("BraneNia_username");
            PlayerPrefs.Save();

            braneNia.OnLoginFailInternal(LoginErrorPlatform, jsonobj.message);
        }
    }

    /// <summary>
    /// Fields are not zero-padded, so a time of 09:07:02 is written "9:7:2".
    /// </summary>
    public string GetCurTime()
    {
        StringBuilder sb = new StringBuilder();
        System.DateTime now = DateTime.Now;
        sb.Append(now.Year).Append("-").Append(now.Month).Append("-").Append(now.Day).Append(" ").Append(now.Hour).Append(":").Append(now.Minute).Append(":").Append(now.Second);
        return sb.ToString();
    }

    /**
    * 登出账号
    *
    * 这里的登出，一方面会清除账号的登录信息（gameboard显示未登录），
    * 还需要保证再次登录时不能自动登录，需要弹出登录界面
    */
    public override void Logout(string loginType)
    {
        // Only the account key is removed, so AutoLogin stops while the saved username and
        // password stay; a later guest Login reuses them without CreateGuest. No server is
        // contacted.
        PlayerPrefs.DeleteKey("BraneNia_account");
        currentLoginType = null;
        token = null;
        accountID = null;
    }

    /**
    * 绑定账号
    */
    public override void BindLogin(string loginType)
    {
        braneNia.OnLoginFailInternal(LoginErrorUnsupportedType, "login type not supported：" + loginType);
    }

    /**
    * Pay: there is no store on this platform, so every payment is reported unpaid through the
    * SDK's fail callback.
    */
    public override void Pay(string order, string price, string productId, string productName, string productDetail, string currency)
    {
        braneNia.OnPayFailInternal(BraneNia.ERROR_UNKNOWN, "unpaid: no store on this platform (order " + order + ")");
    }

    public override void Share(string socialPlatform, string title, string textContent, string netImgUrl, string shareContentUrl)
    {
        Debug.LogError("Not supportted");
    }

    /// <summary>
    /// A null or empty loginType asks whether any login is active.
    /// </summary>
    public override bool HasLogined(string loginType)
    {
        if (string.IsNullOrEmpty(loginType))
        {
            return !string.IsNullOrEmpty(currentLoginType);
        }
        return currentLoginType == loginType;
    }

    public override string GetLoginType()
    {
        return currentLoginType;
    }

    public override string GetAccountID()
    {
        return accountID;
    }

    public override string GetToken()
    {
        return token;
    }

    public override string GetNickName()
    {
        return null;
    }
    /**
     * 返回数据格式
     {
         "status":0,//0成功，1失败
         "message":"",
         “data”:{//返回数据，具体参考相关API
             "imgPath":"/uploads/pt_1/phone/1466046983654.jpg"
          }
       }

     */
    [Serializable]
    private class JsonResponse
    {
        public string status;
        public string message;
        public Dictionary<string, object> data;

        /// <summary>
        /// status and message are read with ToString, so a numeric 0 and the string "0" both match
        /// the success checks. data is null when the value is not an object.
        /// </summary>
        public JsonResponse(Dictionary<string, object> jsobj)
        {
            this.status = jsobj["status"].ToString();
            this.message = jsobj["message"].ToString();
            this.data = jsobj["data"] as Dictionary<string, object>;
        }
    }
}
