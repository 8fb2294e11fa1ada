using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupLinkContactSelectDto : ICompanyContactDto, IPersonDto, ICompanyContactSelectDto, ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        byte Flag { get; set; }
        /// <inheritdoc />
        string TypeName { get; set; }
        DateTime? NextContactDate { get; set; }
        /// <inheritdoc />
        int? CategoryListItemId { get; set; }
        /// <inheritdoc />
        string CategoryName { get; set; }
        DateTime? AssignedOn { get; set; }
        string AssignedUserFirstName { get; set; }
        string AssignedUserLastName { get; set; }
        /// <summary>
        /// Row number and record count support paged listing.
        /// </summary>
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        DateTime? LastAccessDateTime { get; set; }
}
}
