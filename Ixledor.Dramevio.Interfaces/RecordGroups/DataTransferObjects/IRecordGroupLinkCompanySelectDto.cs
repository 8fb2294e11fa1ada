using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupLinkCompanySelectDto : ICompanyDto, ICompanySelectDto, ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        byte Flag { get; set; }
        string CategoryName { get; set; }
        int AppliedCount { get; set; }
        int ShortlistCount { get; set; }
        int CvSubmissionCount { get; set; }
        int MarketedCvSubmissionCount { get; set; }
        int PrePlacementCount { get; set; }
        int JobOfferCount { get; set; }
        int InterviewCount { get; set; }
        DateTime? AssignedOn { get; set; }
        string AssignedUserFirstName { get; set; }
        string AssignedUserLastName { get; set; }
        DateTime? NextContactDate { get; set; }
        /// <summary>
        /// Row number and record count support paged listing.
        /// </summary>
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        DateTime? LastAccessDateTime { get; set; }
}
}
