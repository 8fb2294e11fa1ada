using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ISearch : ICommonBusinessObject
    {
            List<IJob> JobLinks { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Definition { get; set; }
        DramevioTableId TableId { get; set; }
        int? OwnerUserId { get; set; }
        bool IsRanked { get; set; }
        int MaximumResult { get; set; }
        int TotalResult { get; set; }
        bool IsDefault { get; set; }
        SearchType SearchType { get; set; }
}
}
