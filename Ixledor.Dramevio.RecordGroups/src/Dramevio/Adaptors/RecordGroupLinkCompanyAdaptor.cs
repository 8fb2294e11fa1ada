/*
 * Turns one company row read for a record group into an IRecordGroupLinkCompany business object by
 * copying the row's values onto a new RecordGroupLinkCompany. Most values pass across unchanged.
 * Numeric codes are cast to the Lib.Common enums, and the flat image columns are gathered into a
 * nested permission group. The communications XML is parsed through XmlDataHelper. No state is
 * kept between calls, so each row maps on its own, in any order.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Company mapping between the select DTO and the business object; only the
    /// DTO-to-business-object direction is overridden here.
    /// </summary>
    public class RecordGroupLinkCompanyAdaptor : BaseAdaptor<IRecordGroupLinkCompany, IRecordGroupLinkCompanySelectDto>
    {
        /// <summary>
        /// Builds the result with a single object initializer and has no null guard, so a null item
        /// throws NullReferenceException on its first member access. The enum casts check nothing:
        /// a Flag of 2 becomes the SearchResultStatus whose underlying value is 2, whether or not
        /// that value is defined.
        /// </summary>
        public override IRecordGroupLinkCompany CreateBusinessObject(IRecordGroupLinkCompanySelectDto item)
        {
            // BusinessSector and ShortCommentType are converted through their integer value, so
            // only the number carries over and names are never matched. TermsStatus and
            // ImageTableId keep null as null and cast only a present value.
            // RecordImagePermissionGroup and its RecordImage are always created, even when every
            // image column is null, so callers get empty fields rather than a null group.
            // IsCommunicationsLoaded is set to true whatever CommunicationData held.
            RecordGroupLinkCompany companyLinkedToGroup = new RecordGroupLinkCompany()
            {
                  RecordGroupId = item.RecordGroupId,
                  TableId = (Lib.Common.DramevioTableId)item.TableId,
                  RecordId = item.RecordId,
                  Flag = (Lib.Common.SearchResultStatus)item.Flag,
                  AccessUserGroupId = item.AccessUserGroupId,
                  TypeName = item.TypeName,
                  StatusName = item.StatusName,
                  StatusColour = item.StatusColour,
                  CategoryName = item.CategoryName,
                  PrimaryAddressId = item.PrimaryAddressId,
                  PrimaryAddress = item.PrimaryAddress,
                  PrimaryPostCode = item.PrimaryPostCode,
                  PrimaryLocation = item.PrimaryLocation,
                  PrimaryGeoLocationId = item.PrimaryGeoLocationId,
                  DefaultTelephone = item.DefaultTelephone,
                  DefaultEmail = item.DefaultEmail,
                  DefaultUrl = item.DefaultUrl,
                  IsAgency = item.IsAgency,
                  IsCompetitor = item.IsCompetitor,
                  IsCustomer = item.IsCustomer,
                  IsUmbrella = item.IsUmbrella,
                  IsSupplier = item.IsSupplier,
                  IsTermsOfBusinessSent = item.IsTermsOfBusinessSent,
                  IsCreditChecked = item.IsCreditChecked,
                  LinkedInUrl = item.LinkedInUrl,
                  ParentCompanyName = item.ParentCompanyName,
                  ContactCount = item.ContactCount,
                  JobCount = item.JobCount,
                  LiveJobCount = item.LiveJobCount,
                  PlacementCount = item.PlacementCount,
                  LivePlacementCount = item.LivePlacementCount,
                  AppliedCount = item.AppliedCount,
                  ShortlistCount = item.ShortlistCount,
                  CvSubmissionCount = item.CvSubmissionCount,
                  MarketedCvSubmissionCount = item.MarketedCvSubmissionCount,
                  PrePlacementCount = item.PrePlacementCount,
                  JobOfferCount = item.JobOfferCount,
                  InterviewCount = item.InterviewCount,
                  RegistrationNumber = item.RegistrationNumber,
                  Name = item.Name,
                  KnownAs = item.KnownAs,
                  BusinessSector = (Lib.Common.BusinessSector)(int)item.BusinessSector,
                  IndustryName = item.IndustryName,
                  BusinessTypeName = item.BusinessTypeName,
                  CompanySizeName = item.CompanySizeName,
                  AssignedOn = item.AssignedOn,
                  AssignedUserFirstName = item.AssignedUserFirstName,
                  AssignedUserLastName = item.AssignedUserLastName,
                  TermsPercentage = item.TermsPercentage,
                  TermsStatus = item.TermsStatus == null ? null : (Lib.Common.BusinessTermsStatus?)item.TermsStatus,
                  TermsStatusName = item.TermsStatusName,
                  TermsStatusColour = item.TermsStatusColour,
                  TermsProposedDateTime = item.TermsProposedDateTime,
                  TermsAgreedDateTime = item.TermsAgreedDateTime,
                  TermsNotes = item.TermsNotes,
                  LastContactedDateTime = item.LastContactedDateTime,
                  NextContactDate = item.NextContactDate,
                  ShortComment = item.ShortComment,
                  ShortCommentType = (Lib.Common.ShortCommentType)(int)item.ShortCommentType,
                  RecordImagePermissionGroup = new Lib.Common.RecordImagePermissionGroup()
                  {
                      RecordImage = new Lib.Common.RecordImage()
                      {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId == null ? null : (Lib.Common.DramevioTableId?)item.ImageTableId
                      },
                      ImagePermissionGroupId = item.ImagePermissionGroupId
                  },
                  RowNumber = item.RowNumber,
                  RecordCount = item.RecordCount,
                  LastAccessDateTime = item.LastAccessDateTime,
                   Communications = XmlDataHelper.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.ICommunication>(item.CommunicationData),
                   IsCommunicationsLoaded = true                  
            };
            // Returned through the interface type, so callers see only the IRecordGroupLinkCompany
            // members of the concrete object.
            return companyLinkedToGroup;
        }
    }
}
