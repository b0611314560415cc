namespace PrineMex.IBL.DatabaseCache
{
    /// <summary>A cached table's rows by key.</summary>
    public interface IDataCache<TKey, TValue>
    {
        /// <summary>The row of <paramref name="key"/>, or null when there is none.</summary>
        TValue GetData(TKey key);
    }
}
