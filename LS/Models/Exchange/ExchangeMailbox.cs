namespace LS.Models.Exchange
{
    /// <summary>An Exchange mailbox (tblExchangeMailbox); Size in bytes.</summary>
    public class ExchangeMailbox
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public long Size { get; set; }
    }
}
