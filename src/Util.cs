using UnityEngine;

/// <summary>
/// File and web helpers of the resource update and the login checks.
/// </summary>
public static class Util
{
    /// <summary>
    /// URL of the packaged data folder (StreamingAssets), ending with "/".
    /// </summary>
    public static string DataPath
    {
        get { return MainCSharp.DataPath; }
    }

    /// <summary>
    /// Fetches a URL and waits for it; null on failure.
    /// </summary>
    public static byte[] loadfileWWW(string url)
    {
        WWW www = Fetch(url);
        return string.IsNullOrEmpty(www.error) ? www.bytes : null;
    }

    /// <summary>
    /// Fetches a URL as text and waits for it; "" on failure.
    /// </summary>
    public static string loadfileWWW_tex(string url)
    {
        WWW www = Fetch(url);
        return string.IsNullOrEmpty(www.error) ? www.text : string.Empty;
    }

    /// <summary>
    /// A file's MD5 in the form files.txt lists it (MD5Creater: upper-case hex pairs joined by '-').
    /// </summary>
    public static string md5file(string file)
    {
        return MD5Creater.GenerateMd5Code(file);
    }

    private static WWW Fetch(string url)
    {
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            // Each isDone poll waits a moment for the fetch's thread.
        }
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("Util: " + url + ": " + www.error);
        }
        return www;
    }
}
