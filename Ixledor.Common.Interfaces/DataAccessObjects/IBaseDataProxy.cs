namespace Ixledor.Common.Interfaces.DataAccessObjects
{
    public interface IBaseDataProxy
    {
        /// <summary>
        /// True when the other proxy reaches the same data source.
        /// </summary>
        bool Compare(IDataProxy proxy);
    }
}
