namespace LS.Models.InfoBlocks
{
    public class InfoBlock
    {
        /// <summary>The kind of block InfoBlock.aspx shows (<c>type=</c>).</summary>
        public enum InfoBlockCategoryType
        {
            Notification = 1
        }
    }
}
