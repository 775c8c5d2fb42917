/// <summary>
/// Where a window's prefab comes from.
/// IsAssetBundle: the prefab may come from the UI asset bundles (when the bundles are on and
/// MainCSharp.dontUseUIBundle is off); false for the windows needed before or without the bundle
/// update (StartLoading, the loading screens, the HUD, popups), which always load from Resources.
/// IsFromConfig: ResPath is first looked up as an id in the resource table (SysGameResVo: path and
/// bundle); without a row it is the path itself.
/// ResPath: the Resources path (Assets/Resources/&lt;ResPath&gt;.json here).
/// </summary>
public class WinResurceCfg
{
    public readonly bool IsAssetBundle;
    public readonly bool IsFromConfig;
    public readonly string ResPath;

    public WinResurceCfg(bool isAssetBundle, bool isFromConfig, string resPath)
    {
        IsAssetBundle = isAssetBundle;
        IsFromConfig = isFromConfig;
        ResPath = resPath;
    }
}
