namespace LS.Enums
{
    /// <summary>Objects the console keeps in the application cache. The licence is cached under one item, whichever of its names a caller uses.</summary>
    public enum CacheItem
    {
        License,
        LicenseData = License,
        licensedata = License,
        LicenseFile = License
    }
}
