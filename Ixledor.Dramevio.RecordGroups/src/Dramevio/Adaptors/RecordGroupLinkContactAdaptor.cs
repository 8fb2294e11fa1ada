/*
 * Turns one contact row read for a record group into an IRecordGroupLinkContact business object.
 * It works like the company mapping, copying the row onto a new RecordGroupLinkContact in a single
 * initializer. Most values pass across unchanged. Numeric codes become enums from the People,
 * Companies and Common libraries, and the flat image columns are folded into a nested
 * RecordImagePermissionGroup. The communications XML is mapped to ICommunication objects through
 * XmlDataHelper. The adaptor holds no state, so rows can be mapped independently and in any order.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.DataProxies;


namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Contact mapping between the select DTO and the business object; only the
    /// DTO-to-business-object direction is overridden here.
    /// </summary>
    public class RecordGroupLinkContactAdaptor : BaseAdaptor<IRecordGroupLinkContact, IRecordGroupLinkContactSelectDto>
    {
        /// <summary>
        /// Reads every value from item without a null check, so a null item throws
        /// NullReferenceException. The method runs no validation and no lookups: display names such
        /// as CompanyName, StatusName and the WorkingFor names are taken from the row as they stand
        /// rather than resolved from their ids.
        /// </summary>
        public override IRecordGroupLinkContact CreateBusinessObject(IRecordGroupLinkContactSelectDto item)
        {
            // RegistrationType, PreferredCommunicationMethod, ContactLevel and ShortCommentType go
            // through an integer cast, so an unknown code such as 7 still becomes an enum value of
            // 7 with no error. TableId and Flag are cast directly, and ImageTableId stays null
            // when the row has none. The image group is created for every row, even when all image
            // columns are null. IsCommunicationsLoaded is true whatever CommunicationData held, so
            // callers are told communications are present even when the XML gave none.
            RecordGroupLinkContact contactLinkedToGroup = new RecordGroupLinkContact()
            {
                  RecordGroupId = item.RecordGroupId,
                  TableId = (Lib.Common.DramevioTableId)item.TableId,
                  RecordId = item.RecordId,
                  Flag = (Lib.Common.SearchResultStatus)item.Flag,
                  PersonId = item.PersonId,
                  RegistrationType = (Ixledor.Dramevio.Lib.People.RegistrationType)(int)item.RegistrationType,
                  PrimaryAddressId = item.PrimaryAddressId,
                  PrimaryAddress = item.PrimaryAddress,
                  PrimaryPostCode = item.PrimaryPostCode,
                  PrimaryLocation = item.PrimaryLocation,
                  CompanyId = item.CompanyId,
                  CompanyName = item.CompanyName,
                  CompanyIsCustomer = item.CompanyIsCustomer,
                  CompanyIsAgency = item.CompanyIsAgency,
                  CompanyIsUmbrella = item.CompanyIsUmbrella,
                  CompanyIsSupplier = item.CompanyIsSupplier,
                  CompanyIsCompetitor = item.CompanyIsCompetitor,
                  CompanyDefaultTelephone = item.CompanyDefaultTelephone,
                  CompanyDefaultExtension = item.CompanyDefaultExtension,
                  PrimaryNationalityId = item.PrimaryNationalityId,
                  SecondaryNationalityId = item.SecondaryNationalityId,
                  PrimaryNationality = item.PrimaryNationality,
                  SecondaryNationality = item.SecondaryNationality,
                  Title = item.Title,
                  FirstName = item.FirstName,
                  MiddleName = item.MiddleName,
                  LastName = item.LastName,
                  KnownAs = item.KnownAs,
                  DefaultTelephone = item.DefaultTelephone,
                  DefaultEmail = item.DefaultEmail,
                  TypeListItemId = item.TypeListItemId,
                  TypeName = item.TypeName,
                  StatusListItemId = item.StatusListItemId,
                  StatusName = item.StatusName,
                  StatusColour = item.StatusColour,
                  PreferredCommunicationMethod = (Ixledor.Dramevio.Lib.People.PreferredCommunicationMethodType)(int)item.PreferredCommunicationMethod,
                  LastContactedDateTime = item.LastContactedDateTime,
                  NextContactDate =item.NextContactDate,
                  ShortComment = item.ShortComment,
                  ShortCommentType = (Lib.Common.ShortCommentType)(int)item.ShortCommentType,
                  AccessUserGroupId = item.AccessUserGroupId,
                  IsHiringManager = item.IsHiringManager,
                  IsInvoiceContact = item.IsInvoiceContact,
                  ContactLevel = (Ixledor.Dramevio.Lib.Companies.ContactLevel)(int)item.ContactLevel,
                  WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                  WorkingForTitle = item.WorkingForTitle,
                  WorkingForFirstName = item.WorkingForFirstName,
                  WorkingForMiddleName = item.WorkingForMiddleName,
                  WorkingForLastName = item.WorkingForLastName,
                  CompanyDepartmentId = item.CompanyDepartmentId,
                  CompanyDepartmentName = item.CompanyDepartmentName,
                  PreviousCompanyId = item.PreviousCompanyId,
                  PreviousCompanyName = item.PreviousCompanyName,
                  PreviousCompanyContactId = item.PreviousCompanyContactId,
                  MovedToCompanyId = item.MovedToCompanyId,
                  MovedToCompanyName = item.MovedToCompanyName,
                  StartDate = item.StartDate,
                  Profile = item.Profile,
                  ProfileHtml = item.ProfileHtml,
                  EndDate = item.EndDate,
                  CategoryListItemId = item.CategoryListItemId,
                  CategoryName = item.CategoryName,
                  JobCount = item.JobCount,
                  LiveJobCount = item.LiveJobCount,
                  ActiveJobCount = item.ActiveJobCount,
                  PrePlacementCount = item.PrePlacementCount,
                  PlacementCount = item.PlacementCount,
                  LivePlacementCount = item.LivePlacementCount,
                  ActivePlacementCount = item.ActivePlacementCount,
                  PermanentPlacementCount = item.PermanentPlacementCount,
                  ContractPlacementCount = item.ContractPlacementCount,
                  TemporaryPlacementCount = item.TemporaryPlacementCount,
                  InterviewCount = item.InterviewCount,
                  JobOfferCount = item.JobOfferCount,
                  AppliedCount = item.AppliedCount,
                  ShortlistCount = item.ShortlistCount,
                  CvSubmissionCount = item.CvSubmissionCount,
                  MarketedCvSubmissionCount = item.MarketedCvSubmissionCount,
                  LinkedInUrl = item.LinkedInUrl,
                  LastEmailDateTime = item.LastEmailDateTime,
                  NextCallDate = item.NextCallDate,
                  JobTitle = item.JobTitle,
                  AssignedOn = item.AssignedOn,
                  AssignedUserFirstName = item.AssignedUserFirstName,
                  AssignedUserLastName = item.AssignedUserLastName,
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
                  IsCommunicationsLoaded = true,
                  LastAccessDateTime = item.LastAccessDateTime,
                  Communications = XmlDataHelper.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.ICommunication>(item.CommunicationData)
            };
            // Returned as IRecordGroupLinkContact, so callers reach the concrete
            // RecordGroupLinkContact only through that interface's members.
            return contactLinkedToGroup;
        }
    }
}
