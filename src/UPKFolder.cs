using System.IO;
using System.IO.Compression;

/// <summary>
/// The update's script pack (Resource/luajit.pak) is a ZIP archive of a folder; UnPackFolder
/// writes its files under the output folder, replacing older copies.
/// </summary>
public static class UPKFolder
{
    public static void UnPackFolder(string pakPath, string outFolder)
    {
        Directory.CreateDirectory(outFolder);
        ZipFile.ExtractToDirectory(pakPath, outFolder, true);
    }
}
