namespace PrineMex.IBL.Softwares
{
    /// <summary>The software names of scanned assets; the Linux scan's saver is handed it.</summary>
    public interface ISoftwareUniManager
    {
    }
}
