/*
 * Turns one row of a live-job listing into an ILiveJob business object, with no mapping in the
 * other direction. The row carries paging values (row number and total rows), the job's company
 * and contact details, pay and charge rates with their currencies, counts for each pipeline stage,
 * and image, address and modification data. Each of these is copied onto a new LiveJob. Numeric
 * codes become enums through unchecked casts, and nullable codes become nullable enums. The image
 * fields are gathered into a nested RecordImagePermissionGroup.
 */
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>
	/// Derives from BaseAdaptor with only a business-object type and a select-DTO type, so
	/// CreateBusinessObject is the one conversion this class overrides.
	/// </summary>
	public class LiveJobAdaptor : Ixledor.Common.Adaptors.BaseAdaptor<ILiveJob, ILiveJobSelectDto>
	{
		/// <summary>
		/// Codes such as WorkLocationArrangement, BusinessSector, ImageTableId and
		/// PrimaryAddressType are cast to nullable enums. A null in the row therefore stays null
		/// instead of turning into one of the enum's members. The other enum casts do not check
		/// their input, so a code with no matching member is kept as that raw number.
		/// </summary>
		public override ILiveJob CreateBusinessObject(ILiveJobSelectDto item)
		{
			// AssigneeCount and NumberRequired go through an explicit int cast, while the other
			// pipeline counts are copied as they are. IsCommunicationsLoaded is set to true for
			// every row, whatever the query returned. The image fields always build a new
			// RecordImage inside a new RecordImagePermissionGroup, so every mapped job has a
			// group. For example, a row whose ImageTableId is null still gets a group whose
			// RecordImage holds a null ImageTableId.
			return  new LiveJob
			            {
							RowNumber = item.RowNumber,
							TotalRows = item.TotalRows,
							JobTitle = item.JobTitle,
							CompanyId = item.CompanyId,
							CompanyName = item.CompanyName,
							CompanyStatusColour = item.CompanyStatusColour,
							WorkType = (Ixledor.Dramevio.Lib.Jobs.WorkType)item.WorkType,
							WorkCapacity = (WorkCapacity)item.WorkCapacity,
							WorkLocationArrangement = (WorkLocationArrangement?)item.WorkLocationArrangement,							
							CompanyContactId = item.CompanyContactId,
							ContactTitle = item.ContactTitle,
							ContactFirstName = item.ContactFirstName,
							ContactMiddleName = item.ContactMiddleName,
							ContactLastName = item.ContactLastName,
							ContactJobTitle = item.ContactJobTitle,
							DefaultTelephone = item.DefaultTelephone,
							DefaultEmail = item.DefaultEmail,
							WorkingForCompanyContactId = item.WorkingForCompanyContactId,
							WorkingForContactTitle = item.WorkingForContactTitle,
							WorkingForContactFirstName = item.WorkingForContactFirstName,
							WorkingForContactMiddleName = item.WorkingForContactMiddleName,
							WorkingForContactLastName = item.WorkingForContactLastName,
							WorkingForContactJobTitle = item.WorkingForContactJobTitle,
							WorkingForContactDefaultTelephone = item.WorkingForContactDefaultTelephone,
							WorkingForContactDefaultEmail = item.WorkingForContactDefaultEmail,
							CurrentPayment = item.CurrentPayment,
							UpperPayment = item.UpperPayment,
							CurrentCharge = item.CurrentCharge,
							UpperCharge = item.UpperCharge,
							PaymentInterval = (Ixledor.Dramevio.Lib.Placements.ChargePaymentInterval)item.PaymentInterval,
							ChargeInterval = (Ixledor.Dramevio.Lib.Placements.ChargePaymentInterval)item.ChargeInterval,
							PaymentCurrencyId = item.PaymentCurrencyId,
							PaymentCurrency = item.PaymentCurrency,
							PaymentCurrencyCode = item.PaymentCurrencyCode,
							ChargeCurrencyId = item.ChargeCurrencyId,
							ChargeCurrency = item.ChargeCurrency,
							ChargeCurrencyCode = item.ChargeCurrencyCode,
							StartDate = item.StartDate,
							EndDate = item.EndDate,
							JobFunctionName = item.JobFunctionName,
							StatusListItemId = item.StatusListItemId,
							StatusName = item.StatusName,
							StatusColour = item.StatusColour,
							BusinessSector = (BusinessSector?)item.BusinessSector,
							IndustryName = item.IndustryName,
							BusinessTypeName = item.BusinessTypeName,							
							AssigneeCount = (int)item.AssigneeCount,
							LocationName = item.LocationName,			
							NumberRequired = (int)item.NumberRequired,				
							JobReference = item.JobReference,
							CustomerReference = item.CustomerReference,
							AppliedCount =  item.AppliedCount,
							AppliedLiveCount = item.AppliedLiveCount,
							LonglistCount = item.LonglistCount,	
							LonglistLiveCount = item.LonglistLiveCount,	
							ShortlistCount = item.ShortlistCount,
							ShortlistLiveCount = item.ShortlistLiveCount,
							CvSubmissionCount = item.CvSubmissionCount,
							CvSubmissionLiveCount = item.CvSubmissionLiveCount,
							CvSubmissionDraftCount = item.CvSubmissionDraftCount,
							InterviewCount = item.InterviewCount,
							InterviewLiveCount = item.InterviewLiveCount,									
							InterviewDraftCount = item.InterviewDraftCount,
							JobOfferCount = item.JobOfferCount,
							JobOfferLiveCount = item.JobOfferLiveCount,
							PlacementCount = item.PlacementCount,
							PlacementLiveCount = item.PlacementLiveCount,
							JobType = (Ixledor.Dramevio.Lib.Jobs.JobType)item.JobType,
							ExpiryDate = item.ExpiryDate,
							MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
							CvSendDeadlineDateTime = item.CvSendDeadlineDateTime,
							IsHotJob = item.IsHotJob,
							BaseType = (Ixledor.Dramevio.Lib.Common.JobPlacementBaseType)item.BaseType,
							RecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup()
							{
								RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage()
								{
									ImageDateTime = item.ImageDateTime,
									ImageDocumentFileId = item.ImageDocumentFileId,
									ImageDocumentId = item.ImageDocumentId,
									ImageRecordId = item.ImageRecordId,
									ImageTableId = (DramevioTableId?)item.ImageTableId
								},
								ImagePermissionGroupId = item.ImagePermissionGroupId
							},
							PrimaryLocation = item.PrimaryLocation,
							PrimaryAddressType = (AddressType?)item.PrimaryAddressType,							
							PrimaryAddressId= item.PrimaryAddressId,
							PrimaryAddress = item.PrimaryAddress,
							PrimaryPostCode = item.PrimaryPostCode,
							PrimaryGeoLocationId = item.PrimaryGeoLocationId,
							PrimaryAddressName = item.PrimaryAddressName,
							IsCommunicationsLoaded = true,
							ModifiedDateTime = item.ModifiedDateTime,
							ModifiedUserFirstName = item.ModifiedUserFirstName,
							ModifiedUserLastName = item.ModifiedUserLastName,
							EstimatedRoleValue = item.EstimatedRoleValue,
							Probability = item.Probability,
							OwnerFirstName = item.OwnerFirstName,
							OwnerLastName = item.OwnerLastName,
							ValueCurrency = item.ValueCurrency,
							ValueCurrencyCode = item.ValueCurrencyCode,
							PrePlacementCharges = item.PrePlacementCharges
						};
		}
	}	
}
