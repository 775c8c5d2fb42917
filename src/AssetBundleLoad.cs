using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Threading;

public class AssetBundleLoad
{
    private ThreadManager threadMgr;
    private static AssetBundleLoad m_instance;
    public OnUpdateFaild _OnUpdateFaild;
    public delegate void OnUpdateFaild(string err);

    public Dictionary<string, AssetBundle> dic_bundleloaded = new Dictionary<string, AssetBundle>();
	private AssetBundleManifest manifest;

    private List<string> downloadFiles = new List<string>();
    private CoroutineManager coroutin = new CoroutineManager();
    //是否更新完毕
    private bool updateok = true;

    public bool isUpdateOK()
    {
        return this.updateok;
    }

    public static AssetBundleLoad Instance
    {
        get
        {
            if (m_instance == null)
                m_instance = new AssetBundleLoad();

            return m_instance;
        }
    }

    public void Destroy()
    {
        if (coroutin == null) return;
        coroutin.StopAllCoroutine();
        coroutin = null;

        if (threadMgr != null)
        {
            threadMgr.OnDestroy();
            threadMgr = null;
        }
    }

    public void StartCheck()
    {
        updateok = false;
        coroutin = new CoroutineManager();
        threadMgr = new ThreadManager();
        threadMgr.Init();
        //检测版本
        string platform = "androids";
        //检测当前路径是否有资源如果有读取备份文件,没有解压东西
        CheckExtractResource(platform);

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    //发送更新进度条数据
    public void sendUpdateProgress(float progress, string desc)
    {
        GameMessage progressMsg = GameMessageManager.GetMessage(ClientMsg.AssetBundleUpdating, new LoadingProgress(100.0f, progress, desc), 0);
        GameMessageManager.ExecuteMsg(progressMsg);
        if (progress >= 100)
        {
            GameMessage gameMSg = GameMessageManager.GetMessage(ClientMsg.AssetBundleUpdateComplete, null, 0);
            GameMessageManager.ExecuteMsg(gameMSg);
        }
    }

    //检测解压包
    public void CheckExtractResource(string platform) {
		//判断persistentDataPath 是否已发生更新(是否存在files.txt)
        string persistPath = UnityEngine.Application.persistentDataPath + "/";
        if (File.Exists(persistPath + "files.txt") && !MainCSharp.instance.localSceneBundle && !MainCSharp.instance.localBundle)
        {
            UnityEngine.Debug.Log(" persis is exit direct to updataResource");
            coroutin.StartCoroutine(OnUpdateResource(platform), true);
            return;
        }

		//判断dataPath是否存在更新资源
		string infile = Util.DataPath + "files.txt";
        UnityEngine.Debug.Log("checkextarctResource..start");
		byte[] bytes = Util.loadfileWWW(infile);
        UnityEngine.Debug.Log("checkextarctResource..loadwww" + bytes);

        if (bytes == null)
        {
            UnityEngine.Debug.Log("local empty start updateresource..");
            coroutin.StartCoroutine(OnUpdateResource(platform), true);
            return;
        }
        UnityEngine.Debug.Log("start extractresource..");
        coroutin.StartCoroutine(OnExtractResource(platform), true);
    }

    // 解压包到指定
    IEnumerator OnExtractResource(string platform)
    {
		string dataPath = UnityEngine.Application.persistentDataPath + "/";
        string resPath = Util.DataPath;
		if (Directory.Exists(dataPath)) { Directory.Delete(dataPath, true); }
		Directory.CreateDirectory(dataPath);

		string infile = resPath + "files.txt";
		string outfile = dataPath + "files.txt";
		if (File.Exists(outfile)) { File.Delete(outfile); }
		string message = "第一次更新,资源拷贝中...";
        UnityEngine.Debug.Log(message);

        sendUpdateProgress(0, message);
		File.WriteAllBytes(outfile, Util.loadfileWWW(infile));
		yield return new WaitForEndOfFrame();
		string[] files = File.ReadAllLines(outfile);
		float ratio = 50.0f / files.Length;
		float inc = 0.0f;
		
		for (int i = 1; i < files.Length; i++)
        {
			string file = files[i];
			inc++;
			string[] fs = file.Split('|');
			infile = resPath + "Resource/" + fs[0];
			outfile = dataPath + "Resource/" + fs[0];
			message = "正在解包文件:>" + fs[0];
            UnityEngine.Debug.Log("正在解包文件:>" + infile);
            sendUpdateProgress(ratio * inc, "解压资源拷贝中...");
		
			string dir = Path.GetDirectoryName(outfile);
			if (!Directory.Exists(dir)) { Directory.CreateDirectory(dir); }
			if (infile.Contains("warning")) UnityEngine.Debug.Log("lksdjfsf");
			var wwwfile = new WWW(infile);
			while (!wwwfile.isDone || wwwfile.bytes == null 
                    || wwwfile.bytes != null && wwwfile.bytes.Length== 0) {
				if (wwwfile.error != null) {
					UnityEngine.Debug.LogError("www error " + infile);
					break;
				}
				if (wwwfile.isDone)
					break;
				yield return true;
			}

            try {
                if (wwwfile.isDone && wwwfile.bytes != null ){
                    File.WriteAllBytes(outfile, wwwfile.bytes);
                }else{
                    UnityEngine.Debug.LogError(outfile + " error copy!!");
                    yield break;
                }
            }
            catch (Exception e)
            {
            	UnityEngine.Debug.LogError(e);
            
            }
			yield return new WaitForEndOfFrame();
		}
		message = "解包完成!!!";

		yield return new WaitForSeconds(0.1f);
		message = string.Empty;
        if (!MainCSharp.instance.localSceneBundle && !MainCSharp.instance.localBundle){
            coroutin.StartCoroutine(OnUpdateResource(platform), true);
        } else {
            if (File.Exists(Application.persistentDataPath + "/Resource/luajit.pak")){
                UPKFolder.UnPackFolder(Application.persistentDataPath + "/Resource/luajit.pak", 
                    Application.persistentDataPath + "/Resource/luajit/");
                message = "准备完毕正进入游戏..";
                sendUpdateProgress(100.0f, message);
                updateok = true;
            }else{
                UnityEngine.Debug.LogError("notexit luajit in persisdatapath");
            }
        } 
    }

    public void downloadok(string filepath){
        if (!this.downloadFiles.Contains(filepath))
        {
            this.downloadFiles.Add(filepath);
        }
    }

    //经过这一步，persistentDataPath的files.txt已更新
    IEnumerator OnUpdateResource(string platform){
        downloadFiles.Clear();
        HttpDownLoad httpdownload = new HttpDownLoad();
        string dataPath = UnityEngine.Application.persistentDataPath;
        string url = Data.UpdataUrl + "/" + platform + "/";
        string random = DateTime.Now.ToString("yyyymmddhhmmss");
        string listUrl = url + "files.txt?v=" + random;
        string message = string.Empty;
        message = "开始更新流程" + listUrl;
		Debug.LogWarning("LoadUpdate---->>>" + listUrl);

        sendUpdateProgress(51.0f, message);
        WWW www = new WWW(listUrl); yield return www;

        if (www.error != null)
        {
            if ( _OnUpdateFaild != null ){
                _OnUpdateFaild(www.error);
            }
            yield break;
        }

        if (!Directory.Exists(dataPath))
        {
            Directory.CreateDirectory(dataPath);
        }
        dataPath = dataPath + "/";
        File.WriteAllBytes(dataPath + "files.txt", www.bytes);   
        string filesText = www.text;
        string[] files = filesText.Split('\n');
        float ratio = 49.0f / files.Length;
        
        for (int i = 1; i < files.Length; i++)
        {
            if (string.IsNullOrEmpty(files[i])) continue;
            string[] keyValue = files[i].Split('|');
            string f = keyValue[0];
            string localfile = (dataPath + "Resource/" + f).Trim();

            string path = Path.GetDirectoryName(localfile);
            
            string localfilename = Path.GetFileName(localfile);

            if (!Directory.Exists(path))Directory.CreateDirectory(path);
            string fileUrl = url + "Resource/" +  keyValue[0] + "?v=" + random;
            bool canUpdate = !File.Exists(localfile);
            
            if (!canUpdate) {
                string remoteMd5 = keyValue[1].Trim();
                string localMd5 = Util.md5file(localfile);
                canUpdate = !remoteMd5.Equals(localMd5);
                if (canUpdate) File.Delete(localfile);
            }


            if (canUpdate){//本地缺少文件

                Debug.Log(fileUrl);
                message = "下载中>>" + localfilename;
                sendUpdateProgress(51.0f+i*ratio,message);                
                yield return true;
                httpdownload.DownLoad(fileUrl, localfile, downloadok, System.Threading.ThreadPriority.Normal);

                while(!IsDownOK(localfile)){
                    yield return new WaitForEndOfFrame();
                }
                httpdownload.Close();
            }
        } 

        yield return new WaitForEndOfFrame();
        
        message = "更新完成，准备中..";
        sendUpdateProgress(99.0f, message);
        UnityEngine.Debug.Log(message);
        if (File.Exists(Application.persistentDataPath + "/Resource/luajit.pak"))
        {
            UPKFolder.UnPackFolder(Application.persistentDataPath + "/Resource/luajit.pak", Application.persistentDataPath + "/Resource/luajit/");
        }
        message = "准备完毕正进入游戏..";
        sendUpdateProgress(100.0f, message);
        updateok = true;
    }
    bool IsDownOK(string file)
    {
        return downloadFiles.Contains(file);
    }
    private void BeginDownload(string url, string file)
    {     //线程下载
        object[] param = new object[2] { url, file };
        ThreadEvent ev = new ThreadEvent();
        ev.Key = "UpdateDownload";
        ev.evParams.AddRange(param);
        threadMgr.AddEvent(ev, OnThreadCompleted);
    }

    void OnThreadCompleted(NotiData data)
    {
        switch (data.evName)
        {
            case "UpdateExtract": //解压一个完成
                {

                }
                break;
            case "UpdateDownload":
                {
                    downloadFiles.Add(data.evParam.ToString());
                }
                break;
        }
    }

    public void OnResourceInited() {
        sendUpdateProgress(100, "资源载入完毕");
    }

    //AB加载器
    public AssetBundle LoadAssetBundle(string path)
    {
        string data_path = Application.persistentDataPath;

        if(manifest==null)
        {
            string perpath = data_path + "/Resource/" + AssetBundleConfig.RootFolderName;
            AssetBundle bundlemanifest = AssetBundle.LoadFromFile(perpath);
            manifest = bundlemanifest.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            if(manifest==null)
            {
                Debug.LogError("未能成功加载总的AssetBundleManifest");
                return null;
            }
        }
        AssetBundle bundle = null;
        string dataPath = data_path + "/Resource/";
        Debug.Log("path"+path);
        if (dic_bundleloaded.ContainsKey(path))
        {
            bundle = dic_bundleloaded[path];
        }else
        {     
            foreach (string item in manifest.GetAllDependencies(path))
            {
                AssetBundle dependbundle = null;
                dependbundle = LoadAssetBundle(item);
            }
            bundle = AssetBundle.LoadFromFile(dataPath + path);
            this.dic_bundleloaded.Add(path, bundle);
        }
        return bundle;
    }

    //获取加载的Object
    public UnityEngine.Object LoadObject(string bundlepath, string res)
    {
        AssetBundle bundle = null;
        if (!string.IsNullOrEmpty(bundlepath))
        {
            bundle = LoadAssetBundle(bundlepath + ".unity3d");    
        }
        
        if (bundle != null)
        {
            UnityEngine.Object obj = bundle.LoadAsset(res);
            return obj;
        }
        return null;
    }

    public IEnumerator DownloadResourcesData(Action completeCallBack)
    {
        string url = Data.UpdataUrl + "/";
 #region url选择
 #if UNITY_IPHONE
         url+="ios/";
 #elif UNITY_ANDROID
         url+="android/";
 #elif UNITY_STANDALONE_WIN
	     url+="windows/";
 #else
         url+="windows/";
 #endif
 #endregion

        WWW www = new WWW(url);

        yield return www;

        if (www.error == null)
        {
            string path = Application.persistentDataPath + "/" + AssetBundleConfig.RootFolderName;
            WriteToFile(path, www.bytes);
            completeCallBack();
        }
        else
        {
            Debug.LogError("下载失败    " + www.error);
        }

        www.Dispose();
        Resources.UnloadUnusedAssets();
    }

    private void WriteToFile(string filePathName, byte[] bytes)
    {
        if (File.Exists(filePathName))
        {
            File.Delete(filePathName);
        }

        FileStream fileStream = new FileStream(filePathName, FileMode.Create);
        fileStream.Write(bytes, 0, bytes.Length);
        fileStream.Flush();
        fileStream.Close();
    }
}
