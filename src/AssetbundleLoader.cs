/// <summary>
/// Loads an asset bundle; handed to AssetbundleLoaderComplete when done.
/// </summary>
public class AssetbundleLoader
{
}
