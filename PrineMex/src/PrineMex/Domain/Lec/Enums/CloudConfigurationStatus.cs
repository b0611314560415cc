namespace PrineMex.Domain.Lec.Enums
{
    public enum CloudConfigurationStatus
    {
        /// <summary>The cloud knows this installation.</summary>
        Completed,
        /// <summary>The cloud has no installation under this server.</summary>
        IdNotFound
    }
}
