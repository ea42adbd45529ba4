/*
 * Data holders for a version manifest: binary and resource version strings plus a list of name,
 * hash and size entries, one per bundle.
 */
using System.Collections.Generic;

public class BundleUpdateInfo
{
	public string bundleName;
	public string hash;
    public int size;

	/// <summary>
	/// The defaults use empty strings and zero, so no field starts null.
	/// </summary>
	public BundleUpdateInfo()
	{
		bundleName = string.Empty;
		hash = string.Empty;
        size = 0;
	}

	public BundleUpdateInfo(string _bundleName, string _hash, int _size)
	{
		bundleName = _bundleName;
		hash = _hash;
        size = _size;
    }
}

public class VersionUpdateInfo
{
    public string binVesion;
    public string resVersion;

	public List<BundleUpdateInfo> bundleUpdateInfo;

	public VersionUpdateInfo()
	{
        binVesion = string.Empty;
        resVersion = string.Empty;
		bundleUpdateInfo = new List<BundleUpdateInfo>();
	}
}
