using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchGlobal : ICommonBusinessObject
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        string CompanyName { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string IndustryListItemName { get; set; }
        string JobTitle { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        int? StatusColour { get; set; }
}
}
