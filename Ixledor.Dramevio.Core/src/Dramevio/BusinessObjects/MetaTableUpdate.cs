/*
 * Records when a table was last updated, optionally for a given user and system type.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using System;

    public class MetaTableUpdate : CommonBusinessObject, IMetaTableUpdate
    {
        public DramevioTableId TableId { get; set; }

        public int? UserId { get; set; }

        public DateTime LastUpdateDateTime { get; set; }

        public int? SystemType { get; set; }
    }
}
