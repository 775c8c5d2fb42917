/*
 * Computes, once at type load, the project folder and the streaming-assets bundle folder from
 * Unity's paths, and holds fixed bundle names; on Android and iOS both paths stay null.
 */
using UnityEngine;

public class AssetBundleConfig
{
    public static readonly string RootFolderName = "Resource";
    public static readonly string ProjectPath = GetProjectPath();
    /// <summary>
    /// Must follow ProjectPath: static initializers run in textual order, and GetRelativePath reads
    /// ProjectPath.
    /// </summary>
    public static readonly string AssetBundle_RelativePath = GetRelativePath();
    public static readonly string AssetBundleSettingNameRoot = "Assets/Resources/";
    public static readonly string Suffix = ".unity3d";

    private static string GetRelativePath()
    {
        string relativePath = null;
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                break;
            case RuntimePlatform.IPhonePlayer:
                break;
            default:
                relativePath = Application.streamingAssetsPath.Substring(ProjectPath.Length) + "/" + RootFolderName + "/";
                break;
        }
        return relativePath;
    }

    private static string GetProjectPath()
    {
        string projectPath = null;
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                break;
            case RuntimePlatform.IPhonePlayer:
                break;
            default:
                // Cuts dataPath's trailing "/Assets" (7 chars): for "C:/P/Assets" this keeps
                // "C:/P" and yields "C:/P/".
                projectPath = Application.streamingAssetsPath.Substring(0, Application.dataPath.Length - 7) + "/";
                break;
        }
        return projectPath;
    }
}
