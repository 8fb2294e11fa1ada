namespace Ixledor.Dramevio.Interfaces.Common
{
    public interface IRecordSourceItem
    {
            string PrimarySourceName { get; }
        /// <summary>
        /// Only the two sourcing tables have a sub-source; all others give null.
        /// </summary>
        string SubSourceName { get; }
}
}
