namespace LS.Models.Prerequisites
{
    /// <summary>The server task whose prerequisites Prerequisites/PrerequisitesCheck.aspx checks.</summary>
    public enum PrerequisiteType
    {
        ActiveDiscovery = 1
    }
}
