namespace PrineMex.Domain.CachedDbClasses
{
    public class TsysAsServersCachedRow
    {
        public string Servername { get; set; }
    }
}
