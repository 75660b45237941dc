/// <summary>
/// Called once by main at start. Resources are looked up by ResourceManager and BundleResManager
/// themselves, so there is no index to build here.
/// </summary>
public static class ResourceTree
{
    public static void Init()
    {
    }
}
