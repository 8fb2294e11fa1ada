using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IApplicantTypeLinkSelectDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        int TypeListItemId { get; set; }
        string Name { get; set; }
        int? Colour { get; set; }
}
}
