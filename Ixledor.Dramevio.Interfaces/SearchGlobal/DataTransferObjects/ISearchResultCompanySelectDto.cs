using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultCompanySelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the id of the company.
        /// </summary>
        int CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the company known as name.
        /// </summary>
        string KnownAs { get; set; }
        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        int TypeListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        string TypeName { get; set; }
        /// <summary>
        /// Gets or sets the id of the parent company.
        /// </summary>
        int ParentCompanyId { get; set; }
        /// <summary>
        /// Gets or sets the name of the parent company.
        /// </summary>
        string ParentCompanyName { get; set; }
        /// <summary>
        /// Gets or sets the status list item id.
        /// </summary>
        int StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        string StatusName { get; set; }
        /// <summary>
        /// Gets or sets the colour of the status.
        /// </summary>
        int StatusColour { get; set; }
        /// <summary>
        /// Gets or sets the number of job assignments.
        /// </summary>
        int JobCount { get; set; }
        /// <summary>
        /// Gets or sets the count of contacts associated with the company.
        /// </summary>
        int ContactCount { get; set; }
        /// <summary>
        /// Gets or sets the id of the primary address.
        /// </summary>
        int? PrimaryAddressId { get; set; }
        /// <summary>
        /// Gets or sets the id of the primary company address.
        /// </summary>
        int PrimaryCompanyAddressId { get; set; }
        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        string PrimaryAddress { get; set; }
        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        string DefaultTelephone { get; set; }
        /// <summary>
        /// Gets or sets the default telephone extension.
        /// </summary>
        string DefaultTelephoneExtension { get; set; }
        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        string DefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        string DefaultUrl { get; set; }
        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        string PrimaryPostCode { get; set; }
        /// <summary>
        /// Gets or sets the number of placements associated with the company.
        /// </summary>
        int PlacementCount { get; set; }
        /// <summary>
        /// Gets or sets the number of live placements associated with the company.
        /// </summary>
        int LivePlacementCount { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is exclusive.
        /// </summary>
        bool IsExclusive { get; set; }
        /// <summary>
        /// Gets or sets the culture notes.
        /// </summary>
        string CultureNotes { get; set; }
        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        int CategoryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        string CategoryName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is customer.
        /// </summary>
        bool IsCustomer { get; set; }
        /// <summary>
        /// Gets or sets the short comment.
        /// </summary>
        string ShortComment { get; set; }
        /// <summary>
        /// Gets or sets the short comment type.
        /// </summary>
        byte ShortCommentType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is agency.
        /// </summary>
        bool IsAgency { get; set; }
        /// <summary>
        /// Gets or sets the value indicating whether is umbrella company.
        /// </summary>
        bool IsUmbrella { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is supplier.
        /// </summary>
        bool IsSupplier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is competitor.
        /// </summary>
        bool IsCompetitor { get; set; }
        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// Gets or sets the image document file id.
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        /// <summary>
        /// Gets or sets the image document id.
        /// </summary>
        int? ImageDocumentId { get; set; }
        /// <summary>
        /// Gets or sets the image record id.
        /// </summary>
        int? ImageRecordId { get; set; }
        /// <summary>
        /// Gets or sets the image table id.
        /// </summary>
        int? ImageTableId { get; set; }
        /// <summary>
        /// Gets or sets the image permission group id.
        /// </summary>
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Gets or sets the name of the company size.
        /// </summary>
        string CompanySizeName { get; set; }
        /// <summary>
        /// Gets or sets the business sector.
        /// </summary>
        byte BusinessSector { get; set; }
        /// <summary>
        /// Gets or sets the count of live job assignments associated with the company.
        /// </summary>
        int LiveJobCount { get; set; }
        /// <summary>
        /// Gets or sets the name of the industry.
        /// </summary>
        string IndustryName { get; set; }
        /// <summary>
        /// Gets or sets the type of the business.
        /// </summary>
        byte BusinessType { get; set; }
        /// <summary>
        /// Gets or sets the name of the business type.
        /// </summary>
        string BusinessTypeName { get; set; }
        /// <summary>
        /// Gets or sets the name of the terms status.
        /// </summary>
        string TermsStatusName { get; set; }
        /// <summary>
        /// Gets or sets the colour of the terms status.
        /// </summary>
        int? TermsStatusColour { get; set; }
        /// <summary>
        /// Gets or sets the terms status.
        /// </summary>
        int? TermsStatus { get; set; }
        /// <summary>
        /// Gets or sets the date when terms were agreed.
        /// </summary>
        DateTime? TermsAgreedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the last contacted date time.
        /// </summary>
        DateTime? LastContactedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the next call date.
        /// </summary>
        DateTime? NextCallDate { get; set; }
        /// <summary>
        /// Gets or sets the next call time.
        /// </summary>
        TimeSpan? NextCallTime { get; set; }
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        int Rank { get; set; }
        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        byte SearchStatus { get; set; }
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        int TableId { get; set; }
        /// <summary>
        /// Gets or sets the id of the record.
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        decimal? Distance { get; set; }
        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        decimal? Latitude { get; set; }
        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        decimal? Longitude { get; set; }
        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        int RowNumber { get; set; }
        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        int FilteredCount { get; set; }
        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        int? AccessUserGroupId { get; set; }
        /// <summary>
        /// Gets or sets the communication data.
        /// </summary>
        string CommunicationData { get; set; }
}
}
