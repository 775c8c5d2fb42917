/// <summary>
/// A call back with no arguments (ResourceManager.CheckAndDownloadBinData and InitData).
/// </summary>
public delegate void Callback();
