namespace LS.Models.Help
{
    public class HelpPage
    {
        /// <summary>Hover help topics, named by number in <c>rel="hpt||n"</c>.</summary>
        public enum HelpPageType
        {
            CredentialsWarrantyApi = 1
        }
    }
}
