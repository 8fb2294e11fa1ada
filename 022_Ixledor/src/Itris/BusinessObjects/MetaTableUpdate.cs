namespace Ixledor.Itris.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Itris.Interfaces.Common.BusinessObjects;
    using Ixledor.Itris.Lib.Common;
    using System;

    /// <summary>
    /// Last update time for a table, optionally per user and system type.
    /// </summary>
    public class MetaTableUpdate : CommonBusinessObject, IMetaTableUpdate
    {
        public ItrisTableId TableId { get; set; }

        public int? UserId { get; set; }

        public DateTime LastUpdateDateTime { get; set; }

        public int? SystemType { get; set; }
    }
}
