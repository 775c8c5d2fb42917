/*
 * Boots and drives the game from one persistent object. Awake builds the manager services and
 * calls their OnAwake; Start reads server addresses from a local IP file, falling back to a remote
 * config, then calls OnStart and hooks payment. Each frame it updates the services and the Lua
 * manager, polls voice and checks debug keys. A purchase chains a server order id request, an
 * SdkPay message to startSdkpay, the SDK Pay call and, on SDK success, a server pay call. Focus,
 * quit, restart and destroy go to the same service list, and the static QuitApp and ReStartGame
 * act through the stored instance.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;
using System;
using peldevio.toywar;
using peldevio.microgame.io.excel;
using peldevio.transport;
using peldevio.microgame.unity;
using gcloud_voice;

using System.Collections.Generic;
using Com.Game.Data;
using net.telnomex.app.rpc;
using Ice;
using net.telnomex.app;
using TDGAAccountNameSpace;
using MiniJSON;
using UnityEngine.Networking;

public class MainCSharp : MonoBehaviour
{
    /// <summary>
    /// Update ticks this only once it is non-null.
    /// </summary>
    public static LuaScriptMgr luaMgr;
    /// <summary>
    /// Ice connection whose shopService both getorderAndPay and pay call through instance, so it
    /// must be set before any purchase starts.
    /// </summary>
    public RPCApplication rpc;
 
    /// <summary>
    /// Set in Awake and cleared in Uninit; while it is null, QuitApp skips the instance steps and
    /// ReStartGame does nothing.
    /// </summary>
    public static MainCSharp _instance = null;
    public static MainCSharp instance { get { return _instance; } }
    public readonly ConfReader confReader = new ConfReader();
    /// <summary>
    /// Fetched by InitCoroutine only when the local IP file ends with an error.
    /// </summary>
    public string configUrl = "http://config.example/GAGameConfig.txt";
    public bool useBundle = false;
    public bool debuglua = false;
    public bool localBundle = false;
    public bool localSceneBundle = false;
    public bool dontUseLockstepSvr = false;
    public bool skipMatching = false;
    public bool noAI = false;
    public bool noDR = false;
    public bool noGrass = false;
    public bool noDuwu = false;
    public bool noSkill = false;
    public bool nameHaveSuf = false;
    public bool dontUseUIBundle = true;

    /// <summary>
    /// Selects IPFb.txt instead of IPTap.txt when Start loads server addresses.
    /// </summary>
    public bool isFaceBook;
    private Configs mConfigs;

    /// <summary>
    /// Manager services keyed by role, built once in Awake.
    /// </summary>
    private Dictionary<EGlobalComServer, IGlobalComServer> dicGlobalComServer;
    /// <summary>
    /// Indexed copy of the dictionary's values that every lifecycle loop walks; UpdateComps,
    /// OnDestroy, OnApplicationFocus and OnApplicationQuit return early while it is still null,
    /// that is, before Awake.
    /// </summary>
    private List<IGlobalComServer> listGlobalComServer;

    void Init()
    {
        StateManager.Instance.Enable(true);
        // Runs from Start after Awake has set 60, so 30 is the rate that stays in effect.
        Application.targetFrameRate = 30;
    }

    void Awake()
    {
        // Seeds a default on first run, so InitLanguage always finds a stored value.
        if (!PlayerPrefs.HasKey("Language"))
        {
            PlayerPrefs.SetString("Language", "english");
        }

        _instance = this;
        // Cached for the label lookups in ChangeLangeuage and InitLanguage.
        mConfigs = ConfigManager.instance.configs;
        Application.targetFrameRate = 60;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.runInBackground = true;
        // Keeps this object across scene loads; Restart destroys it explicitly.
        DontDestroyOnLoad(gameObject);
        dicGlobalComServer = new Dictionary<EGlobalComServer, IGlobalComServer>(){
                 {EGlobalComServer.UIManager, new UIManager()},
                 {EGlobalComServer.StateManager, new StateManager()},
                 {EGlobalComServer.SceneManager, new SceneManager()},
                 {EGlobalComServer.GameMessageManager, new GameMessageManager()},
                 {EGlobalComServer.TaskManager, new TaskManager()},
                 {EGlobalComServer.ResourceManager, new ResourceManager()},
                 {EGlobalComServer.NetWorkHelper, new NetWorkHelper()}
             };
        listGlobalComServer = new List<IGlobalComServer>();
        foreach (IGlobalComServer com in dicGlobalComServer.Values)
        {
            listGlobalComServer.Add(com);
        }

        // All services are constructed before any of them gets OnAwake.
        for (int i = 0; i < listGlobalComServer.Count; i++)
        {
            listGlobalComServer[i].OnAwake();
        }
    }

	// Use this for initialization
	void Start () 
    {
        Init();
        // Server addresses are loaded before the services get OnStart; loadtxtWWW returns only
        // after the file read has finished or reported an error.
        if (!instance.isFaceBook ) {  loadtxtWWW( DataPath + "IPTap.txt" );} 
        else { loadtxtWWW( DataPath + "IPFb.txt" ); }
        
        for (int i = 0; i < listGlobalComServer.Count; i++)
        {
            listGlobalComServer[i].OnStart();
        }
        // Payment callbacks are hooked last, after every service's OnStart.
        initPay();
    }

    /// <summary>
    /// Returns the text for key in the named language; any language other than chinese or english
    /// yields an empty string.
    /// </summary>
    public string GetTex( string key ,string lang) {
        SysLanguageVo vo = BaseDataMgr.instance.GetLanguageData(key);
        if( lang == "chinese" ) { return vo.chinese; }
        if( lang == "english" ){ return vo.english; }
        return string.Empty;
    }

    /// <summary>
    /// Subscribes the SDK result handlers and routes SdkPay messages to startSdkpay; releasePay
    /// removes only the message route, not the SDK handlers.
    /// </summary>
    public void initPay() {
        Debug.Log("init sdk pay callback ");


        BraneNia.Instance.onPayFail += onpayfail;
        BraneNia.Instance.onPaySuccess += onpaysucc;
        GameMessageManager.RegistMessage(ClientMsg.SdkPay, startSdkpay);
    }
    public void releasePay() {
        GameMessageManager.UnRegistMessage(ClientMsg.SdkPay, startSdkpay);
    }

    public void startSdkpay(GameMessage msg ) {
        // Expects a string array of at least six entries and passes them to Pay positionally, in
        // the order getorderAndPay builds them: order id, price, item id, name, detail, material.
        string[] data = (string[])msg.Param;
        
        string id = data[0];
        string name = data[1];
        string dece = data[2];
        string  pricestr= data[3];
        string lang = data[4];
        string material = data[5];

        BraneNia.Instance.Pay (id, name, dece,  pricestr, lang, material);
    }

    public void onpayfail (int errcode, string errdesc ) {
        Debug.Log("onsdkpayfail errcode " + errcode + " errdesc " + errdesc );

    }
    public void onpaysucc (string itemid , string orderid ) {
        Debug.Log("onsdkpaysuccess  itemid " + itemid + " orderid " + orderid );
        Debug.Log("start gameserver pay ...");

        // int.Parse throws FormatException for a non-numeric item id, so the server pay call goes
        // out only for integer ids; the quantity is fixed at 1.
        pay( int.Parse(itemid ), 1); //充值接口里面的id最后是根据  .  获得名字，改成int 类型
    }

    public void getorderAndPay(string itemid, string itemname, string itemdet  , int price, string mat  ) {
        Debug.Log("begin to pay itemid " + itemid + " itemname " + itemname + " itemdet " + itemdet  + " price " + price + " mat " + mat );
        
        // Asks the game server for an order id asynchronously; the success handler then dispatches
        // the SdkPay message that startSdkpay turns into the SDK purchase.
        Ice.AsyncResult<Callback_ShopService_getCPOrderId > ga = instance.rpc.shopService.begin_getCPOrderId();
        Callback_ShopService_getCPOrderId fn = (string oid) => {
            string orderid = oid;
            Debug.Log("getorderok... orderid " + orderid );
            Debug.Log ("start sdkpay message .. ");
            // The order matters because startSdkpay reads these six entries by position.
            string[] datad ={ orderid, price.ToString(), itemid,  itemname , itemdet , mat } ;
            GameMessage msg = GameMessageManager.GetMessage( ClientMsg.SdkPay, datad );
            GameMessageManager.DispatchMsg( msg );
        };
        // On failure only a log is written and no SDK purchase starts.
        ga.whenCompleted (fn, (Ice.Exception excb) => {
            Debug.Log("gameservergetorder error " + excb.Message );
        } );
    }

    //向服务端充值
    public void pay(int id, int num )
    {
        
     
        // Credits item id with quantity num on the game server; the success callback only logs
        // each returned material id and count.
        Ice.AsyncResult<Callback_ShopService_pay> ga = instance.rpc.shopService.begin_pay(id,num);
        Callback_ShopService_pay fn = (UserNB user) => {
            MaterialNB[] mbs = user.materials.Value;
            for(int i= 0; i < mbs.Length; i++) {
                 string id1 = mbs[i].id;
                 int num1 = mbs[i].num;
                Debug.Log ("  id1 " + id1 + " num " + num1);
            }
            Debug.Log("gameserverpay sucess  .") ;
      
        } ;
        ga.whenCompleted (fn, (Ice.Exception excb) => {
            Debug.Log(" gameserverpay error " + excb.Message  );
        } );
        
    }
    // Update is called once per frame
    void Update () {
        
        // Services update before the Lua manager each frame.
        UpdateComps();

        if (luaMgr != null)
        {
            luaMgr.Update();
        }

        // F12 restarts and F11 fully quits; B below starts a test purchase of one item priced 1.
        if (Input.GetKeyUp(KeyCode.F12))
        {
            ReStartGame();
        }
        if (Input.GetKeyUp(KeyCode.F11))
        {
            QuitApp();
        }
        if (Input.GetKeyUp(KeyCode.Space))
        {
           

        }
        if( Input.GetKeyUp( KeyCode.B ))
        {
            getorderAndPay("item01", "itemname01", "itemdetail01" , 1,"diamond" );

        }
        GCloudVoice.GetEngine().Poll();
    }

    /// <summary>
    /// Returns without work if called before Awake has built the list.
    /// </summary>
    public void UpdateComps()
    {
        if (listGlobalComServer == null)
            return;
        for (int i = 0; i < listGlobalComServer.Count; i++)
        {
            listGlobalComServer[i].OnUpdate();
        }
    }

    //切换语言
    public void ChangeLangeuage(GameObject go, Transform parent)
    {
        // Passing true includes inactive labels, so hidden panels are translated too.
        UILabel[] labels = parent.GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < labels.Length; i++)
        {
            // Labels with index 0 are left untouched.
            if (labels[i].LanguageIndex == 0)
            {
                continue;
            }

            // The clicked object's name is the language key; a name other than chinese or english
            // changes no label but is still saved below.
            switch (go.name)
            {
                case "chinese":
                        // The index is used as a string key, e.g. index 12 looks up "12".
                        labels[i].text = mConfigs.GetCNTex(labels[i].LanguageIndex.ToString());
                    break;
                case "english":
                        labels[i].text = mConfigs.GetENTex(labels[i].LanguageIndex.ToString());
                    break;
            }

        }

        PlayerPrefs.SetString("Language", go.name);
	}

    //初始化语言
    public void InitLanguage(Transform parent)
    {
        // Awake guarantees a stored value; an unrecognised one leaves every label unchanged.
        string tax = PlayerPrefs.GetString("Language");

        UILabel[] labels = parent.GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < labels.Length; i++)
        {
            if (labels[i].LanguageIndex == 0)
            {
                continue;
            }

            switch (tax)
            {
                case "chinese":
                        labels[i].text = mConfigs.GetCNTex(labels[i].LanguageIndex.ToString());
                    break;
                case "english":
                        labels[i].text = mConfigs.GetENTex(labels[i].LanguageIndex.ToString());
                    break;
            }

        }

    }

    void OnDestroy ()
    {
        if (listGlobalComServer == null)
        {
            return;
        }
        for (int i = 0; i < listGlobalComServer.Count; i++)
        {
            listGlobalComServer[i].OnDestroy();
        }
        // Runs after every service's OnDestroy.
        TalkingDataGA.OnEnd();
    }



    void OnApplicationPause (bool isPause) 
    { 
        // Pausing freezes game time and the voice engine; resuming restores time scale 1, sends
        // the account id to analytics again and resumes voice.
        if (isPause)
        { 
            Time.timeScale = 0f; 
            GCloudVoice.GetEngine().Pause(); 
        } 
        else
        { 
            Time.timeScale = 1f; 
            TDGAAccount.SetAccount(UserModel.instance.id);
            GCloudVoice.GetEngine().Resume(); 
        } 
    }

    void OnApplicationFocus(bool isFocus)
    {
        if (listGlobalComServer == null)
        {
            return;
        }
        for (int i = 0; i < listGlobalComServer.Count; i++)
        {
            listGlobalComServer[i].OnApplicationFocus(isFocus);
        }
    }

    void OnApplicationQuit()
    {
        Dictionary<string,object> datas = new Dictionary<string, object>();
        // Sent before the null check, so the quit state is logged even if the services were never
        // built.
        datas.Add("CloseState", Data.currstate);
        TalkingDataGA.OnEvent("AppQuit_QuitOnState",datas);

        if (listGlobalComServer == null)
        {
            return;
        }
        for (int i = 0; i < listGlobalComServer.Count; i++)
        {
            listGlobalComServer[i].OnApplicationQuit();
        }

        // Reflection then calls any public method named OnApplicationQuit on each service's
        // runtime type, after the interface calls above.
        InvokeEveryCom("OnApplicationQuit");
    }

    /// <summary>
    /// Looks up a public method by name on each service's runtime type and invokes it with param,
    /// skipping types without one; a null param fits only parameterless methods, and an overloaded
    /// name makes GetMethod throw AmbiguousMatchException.
    /// </summary>
    void InvokeEveryCom(string methodName, object[] param = null )
    {
        if (!string.IsNullOrEmpty(methodName))
        {
            for (int i = 0; i < listGlobalComServer.Count; i++)
            {
                IGlobalComServer comServer = listGlobalComServer[i];
                System.Type type = comServer.GetType();
                System.Reflection.MethodInfo method = type.GetMethod(methodName);
                if (method != null)
                {
                    method.Invoke(comServer, param);
                }
            }
        }
    }

    /// <summary>
    /// Clears the singleton, then forces a collection and unloads unused assets; both Restart and
    /// QuitApp call it.
    /// </summary>
    void Uninit()
    {
        ReSetGameSetting();
        _instance = null;
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Services get OnRestart while the instance still exists, then Uninit clears it, this
    /// persistent object is destroyed and the start scene is loaded by name.
    /// </summary>
    void Restart()
    {
        ExitGame();
        
        for (int i = 0; i < listGlobalComServer.Count; i++)
        {
            listGlobalComServer[i].OnRestart();
        }

        Uninit();
        Destroy(gameObject);
        Application.LoadLevel("start");
    }

    /// <summary>
    /// When an instance exists, quit handling and Uninit run on it first; the analytics session is
    /// ended and the app quits either way.
    /// </summary>
    public static void QuitApp()
    {
        if (null != _instance)
        {
            _instance.OnApplicationQuit();
            _instance.Uninit();
        }
        TalkingDataGA.OnKill();
        Application.Quit();
    }

    public static void ReStartGame()
    {
                if(null != _instance)
                    _instance.Restart();
    }

    static void ReSetGameSetting()
    {

    }

    public void ExitGame()
    {
    }

    /// <summary>
    /// URL prefix of the streaming assets folder for WWW: on Android a jar: URL into the APK's
    /// assets, on iOS streamingAssetsPath, elsewhere dataPath/StreamingAssets, e.g. Start reads
    /// DataPath + "IPTap.txt".
    /// </summary>
    static public string DataPath
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
            {

                return "jar:file://" + Application.dataPath + "!/assets/";

            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {

                return "file://" + Application.streamingAssetsPath + "/";

            }
            else
            {
                return "file://" + Application.dataPath + "/StreamingAssets/";

            }
        }
    }

    public void  loadtxtWWW(string name )
    {
        Debug.Log("startloadtxtwww");
        var www = new WWW(name);
            while (!www.isDone)
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    return;
                }
                Debug.Log(0);
            }
            if (www !=  null && string.IsNullOrEmpty(www.error))
            {
                Dictionary<string, object> jsobj = JsonParse(www.text);
                Data.Frame=getUrl(jsobj, "frame");
                Data.GameServer =  getUrl(jsobj, "gameserver");
                Data.UpdataUrl = getUrl(jsobj, "update");
                Debug.Log("config local ");
                
            }else{
                StartCoroutine(InitCoroutine());
                Debug.Log ("net config " );

            }
    }

    /// <summary>
    /// Fetches configUrl, waits for it across frames, then fills the same three Data fields as
    /// loadtxtWWW through HandleResponse.
    /// </summary>
    public IEnumerator InitCoroutine()
    {
        //在response中获取结果
        Dictionary<string, string> args = new Dictionary<string, string>();
        using (UnityWebRequest www = UnityWebRequest.Get(configUrl))
        {
            yield return www.Send();

            HandleResponse(www, (Dictionary<string, object> jsobj) =>
            {
                Data.Frame = getUrl(jsobj, "frame");
                Data.GameServer = getUrl(jsobj, "gameserver");
                Data.UpdataUrl = getUrl(jsobj, "update");
            });
        }
    }

    /// <summary>
    /// Expects key to map to a non-empty list whose first item is an object with a url string, e.g.
    /// {"frame":[{"url":"x"}]} gives "x"; null JSON, a missing key, an empty list or a non-object
    /// first item give null, while a first object without url throws KeyNotFoundException.
    /// </summary>
    private string getUrl(Dictionary<string, object> jsobj, string key)
    {
        object obt;
        if(jsobj != null && jsobj.TryGetValue(key , out obt) && obt is IList && (obt as IList).Count > 0)
        {
            Dictionary<string, object> json = (obt as IList)[0] as Dictionary<string, object>;
            if (json == null)
            {
                return null;
            }
            return json["url"] as string;
            
        }
        return null;
    }

    internal delegate void ErrorHandler(int errorCode, string message);
    internal delegate void ResponseHandler(Dictionary<string, object> response);
    /// <summary>
    /// Parses the downloaded body and passes the dictionary, or null when the body is not a JSON
    /// object, to responseHandler.
    /// </summary>
    internal void HandleResponse(UnityWebRequest www,ResponseHandler responseHandler = null, ErrorHandler errorHandler = null)
    {
        Dictionary<string,object> jsobj = JsonParse(www.downloadHandler.text);
        responseHandler(jsobj);
    }

    /// <summary>
    /// Returns null unless the top-level JSON value is an object.
    /// </summary>
    protected Dictionary<string, object> JsonParse(string jsonStr)
    {
        var deserialized = Json.Deserialize(jsonStr) as Dictionary<string, object>;
        if (deserialized == null)
        {
            return null;
        }
        return deserialized;
    }
}
