namespace LS.Enums
{
    /// <summary>Active Directory cleanups that the cloud manages, so the on-premises options don't apply.</summary>
    [System.Flags]
    public enum BlockInOnPrem
    {
        None = 0,
        ADComputers = 1,
        ADUsers = 2
    }
}
