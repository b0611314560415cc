namespace PrineMex.Domain.Warranty
{
    /// <summary>A serial number the warranty look-up found nothing usable for (tsysInvalidWarrantySerial); it is not looked up again.</summary>
    public class InvalidWarrantySerial
    {
        public int InvalidWarrantySerialId { get; set; }

        public string Serialnumber { get; set; }

        public string Message { get; set; }
    }
}
