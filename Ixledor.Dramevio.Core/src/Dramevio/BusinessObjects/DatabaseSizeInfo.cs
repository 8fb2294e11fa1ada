using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Database Size  BusinessObjects.
    /// </summary>
    public class DatabaseSizeInfo : IDatabaseSizeInfo
    {
        #region properties
        /// <summary>
        /// DatabaseName
        /// </summary>
        public string DatabaseName { get; set; }

        /// <summary>
        /// DatabaseSize.
        /// </summary>
        public long DatabaseSize { get; set; }

        /// <summary>
        /// DatabaseSizeName.
        /// </summary>
        public string DatabaseSizeName { get; set; }

        /// <summary>
        /// LogSize.
        /// </summary>
        public long LogSize { get; set; }

        /// <summary>
        /// LogSizeName.
        /// </summary>
        public string LogSizeName { get; set; }
        #endregion
    }
}
