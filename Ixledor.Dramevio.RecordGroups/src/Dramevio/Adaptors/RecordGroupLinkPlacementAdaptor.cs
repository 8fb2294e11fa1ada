/*
 * Turns one record group link placement select row into a RecordGroupLinkPlacement business
 * object. CreateBusinessObject copies the flat fields one to one and casts the stored numeric
 * codes to their enums. It regroups some flat columns into nested objects: the estimated, original
 * and refund values, the record image and its permission group, and the record source. The trade
 * details arrive as XML and are mapped through XmlDataHelper.MapXmlFirstData.
 */
#region Using...
using System.Linq;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.DataProxies;
#endregion // using ...

namespace Ixledor.Dramevio.Adaptors
{
  /// <summary>
  /// Creates <see cref="IRecordGroupLinkPlacement" /> business objects from their data transfer objects.
  /// </summary>
  public class RecordGroupLinkPlacementAdaptor : BaseAdaptor<IRecordGroupLinkPlacement, IRecordGroupLinkPlacementSelectDto>
  {
		#region implemented abstract members of BaseAdaptor

		/// <inheritdoc/>
		public override IRecordGroupLinkPlacement CreateBusinessObject(IRecordGroupLinkPlacementSelectDto item)
		{
			// The four nullable codes (EmploymentType, WorkLocationArrangement, ImageTableId and
			// SourceTableId) are checked for null first, so a missing code stays null instead of
			// failing on Value. The other codes are cast directly, so a number with no named enum
			// member passes through unchecked. EstimatedValue is copied both to the flat property
			// and into PlacementValue. RecordImagePermissionGroup, RecordImage and RecordSource
			// are always created, even when every column behind them is null. For example, a row
			// with ImageTableId null still yields a RecordImage, with a null ImageTableId and the
			// other image fields copied.
			var result = new RecordGroupLinkPlacement
			{
				RecordGroupId = item.RecordGroupId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				Flag = (SearchResultStatus)item.Flag,
				IsActive = item.IsActive,
				CompanyId = item.CompanyId,
				CompanyContactId = item.CompanyContactId,
				PersonId = item.PersonId,
				JobId = item.JobId,
				FilledByUserId = item.FilledByUserId,
					JobTitle = item.JobTitle,
					WorkingForCompanyContactId = item.WorkingForCompanyContactId,
					InvoiceCompanyContactId = item.InvoiceCompanyContactId,
					Status = (PlacementStatus)item.Status,
					PurchaseOrderNumber = item.PurchaseOrderNumber,
					NoticePeriod = item.NoticePeriod,
					DepartmentUserGroupId = item.DepartmentUserGroupId,
					DivisionUserGroupId = item.DivisionUserGroupId,
					StartDate = item.StartDate,
					EndDate = item.EndDate,
					StartTime = item.StartTime,
					EndTime = item.EndTime,
					LastTimesheetDate = item.LastTimesheetDate,
					LocationName = item.LocationName,
					ExpectedDuration = item.ExpectedDuration,
					NotificationDate = item.NotificationDate,
					ReasonForLeaving = item.ReasonForLeaving,
					PayrollReferenceId = item.PayrollReferenceId,
					InvoicedDate = item.InvoicedDate,
					AgencyCompanyId = item.AgencyCompanyId,
					OnlineTimesheetStartDate = item.OnlineTimesheetStartDate,
					CostCentreId = item.CostCentreId,
					IsCompliant = item.IsCompliant,
					EmploymentType = item.EmploymentType == null ? null : (BusinessType)item.EmploymentType.Value,
					WantsToLeave = item.WantsToLeave,
					OnlineTimesheetAuthorisation = (OnlineTimesheetAuthorisation)item.OnlineTimesheetAuthorisation,
					IsIncludeCv = item.IsIncludeCv,
					IsTimesheetsRequired = item.IsTimesheetsRequired,
					HasExpenses = item.HasExpenses,
					WorkType = (WorkType)item.WorkType,
					CheckInOption = (PlacementCheckInOption)item.CheckInOption,
					PoNumberChecked = item.PoNumberChecked,
					CompanyName = item.CompanyName,
					CompanyContactFirstName = item.CompanyContactFirstName,
					CompanyContactLastName = item.CompanyContactLastName,
					CompanyContactJobTitle = item.CompanyContactJobTitle,
					JobDescription = item.JobDescription,
					AwrWeeks = item.AwrWeeks,
					ParentPlacementId = item.ParentPlacementId,
					CompanyDepartmentId = item.CompanyDepartmentId,
					CategoryListItemId = item.CategoryListItemId,
					IsAvailable = item.IsAvailable,
					RecordType = (PlacementSource)item.RecordType,
					CostCentreName = item.CostCentreName,
					ContactTitle = item.ContactTitle,
					ContactFirstName = item.ContactFirstName,
					ContactMiddleName = item.ContactMiddleName,
					ContactLastName = item.ContactLastName,
					ContactDefaultEmail = item.ContactDefaultEmail,
					ContactDefaultTelephone = item.ContactDefaultTelephone,
					ContactJobTitle = item.ContactJobTitle,
					WorkingForContactFirstName = item.WorkingForContactFirstName,
					WorkingForContactMiddleName = item.WorkingForContactMiddleName,
					WorkingForContactLastName = item.WorkingForContactLastName,
					WorkingForContactJobTitle = item.WorkingForContactJobTitle,
					InvoiceContactTitle = item.InvoiceContactTitle,
					InvoiceContactFirstName = item.InvoiceContactFirstName,
					InvoiceContactMiddleName = item.InvoiceContactMiddleName,
					InvoiceContactLastName = item.InvoiceContactLastName,
					InvoiceCompanyAddressId = item.InvoiceCompanyAddressId,
					InvoiceAddress = item.InvoiceAddress,
					InvoicePostCode = item.InvoicePostCode,
					InvoiceLocation = item.InvoiceLocation,
					WorkingCompanyAddressId = item.WorkingCompanyAddressId,
					WorkAddress = item.WorkAddress,
					WorkPostCode = item.WorkPostCode,
					WorkLocation = item.WorkLocation,
					WorkCapacity = (WorkCapacity)item.WorkCapacity,
					WorkLocationArrangement = item.WorkLocationArrangement == null ? null : (WorkLocationArrangement)item.WorkLocationArrangement.Value,
					CurrentPayment = item.CurrentPayment,
					PaymentInterval = (ChargePaymentInterval)item.PaymentInterval,
					CurrentCharge = item.CurrentCharge,
					ChargeInterval = (ChargePaymentInterval)item.ChargeInterval,
					PaymentCurrencyId = item.PaymentCurrencyId,
					ChargeCurrencyId = item.ChargeCurrencyId,
					PaymentCurrency = item.PaymentCurrency,
					PaymentCurrencyCode = item.PaymentCurrencyCode,
					ChargeCurrency = item.ChargeCurrency,
					ChargeCurrencyCode = item.ChargeCurrencyCode,
					EstimatedValue = item.EstimatedValue,
					PlacementValue = new EstimatedValueData()
					{
						EstimatedValue = item.EstimatedValue,
						OriginalEstimatedValue = item.OriginalEstimatedValue,
						RefundValue = item.RefundValue,
					},
					EstimatedValueCurrency = item.EstimatedValueCurrency,
					EstimatedValueCurrencyCode = item.EstimatedValueCurrencyCode,
					EstimatedValueCurrencyId = item.EstimatedValueCurrencyId,
					AccessUserGroupId = item.AccessUserGroupId,
					DepartmentUserGroupName = item.DepartmentUserGroupName,
					DivisionUserGroupName = item.DivisionUserGroupName,
					BrandUserGroupName = item.BrandUserGroupName,
					AgencyCompanyName = item.AgencyCompanyName,
					PersonTitle = item.PersonTitle,
					PersonFirstName = item.PersonFirstName,
					PersonMiddleName = item.PersonMiddleName,
					PersonLastName = item.PersonLastName,
					DefaultTelephone = item.DefaultTelephone,
					DefaultEmail = item.DefaultEmail,
					CommissionCount = item.CommissionCount,
					CommissionPercentage = item.CommissionPercentage,
					WeekEndingDate = item.WeekEndingDate,
					LastTimesheetWeekEndingDate = item.LastTimesheetWeekEndingDate,
					StatusListItemId = item.StatusListItemId,
					CategoryName = item.CategoryName,
					CategoryColour = item.CategoryColour,
					JobReference = item.JobReference,
					CustomerReference = item.CustomerReference,
					WorkingForCompanyDepartmentName = item.WorkingForCompanyDepartmentName,
					FilledByUserFirstName = item.FilledByUserFirstName,
					FilledByUserLastName = item.FilledByUserLastName,
					JobFunctionName = item.JobFunctionName,
					BusinessSector = (BusinessSector)item.BusinessSector,
					IndustryName = item.IndustryName,
					BusinessType = (Ixledor.Dramevio.Lib.Common.BusinessType)item.BusinessType,
					BusinessTypeName = item.BusinessTypeName,
					AssignedOn = item.AssignedOn,
					AssignedUserFirstName = item.AssignedUserFirstName,
					AssignedUserLastName = item.AssignedUserLastName,
					BaseType = (JobPlacementBaseType)item.BaseType,
					RecordImagePermissionGroup = new RecordImagePermissionGroup()
					{
						RecordImage = new RecordImage
						{
							ImageDateTime = item.ImageDateTime,
							ImageDocumentFileId = item.ImageDocumentFileId,
							ImageDocumentId = item.ImageDocumentId,
							ImageRecordId = item.ImageRecordId,
							ImageTableId = item.ImageTableId == null ? null : (DramevioTableId)item.ImageTableId.Value,
						},
						ImagePermissionGroupId = item.ImagePermissionGroupId,
					},
					RecordSource = new RecordSourceItem()
					{
						SourceTableId = item.SourceTableId == null ? null : (DramevioTableId)item.SourceTableId.Value,
						SourceRecordId = item.SourceRecordId,
						MediaName = item.MediaName,
						MediaChannelName = item.MediaChannelName,
						SourcePersonFirstName = item.SourcePersonFirstName,
						SourcePersonLastName = item.SourcePersonLastName,
					},
					RowNumber = item.RowNumber,
					RecordCount = item.RecordCount,
					LastAccessDateTime = item.LastAccessDateTime,
					PlacementType = (JobType)item.PlacementType,
					PlacementTradeDetails = XmlDataHelper.MapXmlFirstData<IPlacementTradeDetails>(item.TradeDetailsData)
			};

			// The adaptor only reads the transfer object and never builds one back, so this
			// direction is one way.
			return result;
		}

		#endregion // implemented abstract members of BaseAdaptor
	}
}
