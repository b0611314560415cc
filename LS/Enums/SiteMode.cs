namespace LS.Enums
{
    /// <summary>How the console is hosted.</summary>
    public enum SiteMode
    {
        OnPremises
    }
}
