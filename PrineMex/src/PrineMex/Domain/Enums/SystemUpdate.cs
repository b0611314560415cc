namespace PrineMex.Domain.Enums
{
    /// <summary>Cached data sets whose change readers are told of.</summary>
    public enum SystemUpdate
    {
        CloudWarranty
    }
}
