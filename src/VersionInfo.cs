/// <summary>
/// The server's version file that UpdateManager and UpdateManager_MT read as JSON: its version and
/// the files it lists, in the shape of LocalVersionInfo.
/// </summary>
public struct VersionInfo
{
    public int Version;
    public SingFileInfo[] FileList;
}
