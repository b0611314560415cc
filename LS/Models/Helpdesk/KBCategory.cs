namespace LS.Models.Helpdesk
{
    /// <summary>A knowledge base category (htblkbcategories).</summary>
    public class KBCategory
    {
        public int CategoryId { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// A shallow copy is enough because the members are an int and an immutable string.
        /// </summary>
        public KBCategory Clone() => (KBCategory)MemberwiseClone();
    }
}
