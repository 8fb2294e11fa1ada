/*
 * Maps contract periods between the select row, the writable DTO and the business object. The
 * select path copies the stored period columns and a wide set of joined read-only values: company,
 * job, person, filling user, placement dates and three company contact groups. It then expands the
 * period's activities from a serialized XML field into a typed collection. The write paths,
 * CreateBusinessObjectFromDto and CreateDataTransferObject, move only the seven stored columns, so
 * neither the joined values nor the activity collection survive a round trip through the DTO.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Linq;

namespace Ixledor.Dramevio.Adaptors
{
    #region ContractPeriodAdaptor - Class
    /// <summary>
    /// Contract Period Adaptor
    /// </summary>
    public class ContractPeriodAdaptor : CommonWorkspaceAdaptor<IContractPeriod, IContractPeriodSelectDto, IContractPeriodDto>
    {
        #region CreateBusinessObject
        /// <summary>
        /// Create a business object Contract Period
        /// </summary>
        /// <param name="item">Contact Period dto</param>
        /// <returns>Business Object</returns>
        public override IContractPeriod CreateBusinessObject(IContractPeriodSelectDto item)
        {
            // ContractOption arrives as an integer and is cast to ContractPeriodContractOption
            // without validation, so an undefined number is kept as is. A null item fails with
            // NullReferenceException before any object is returned.
            IContractPeriod i = new ContractPeriod()
            {
                //Inherited
                PreviousContractPeriodId = item.PreviousContractPeriodId,
                PlacementId = item.PlacementId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ContractOption = (Ixledor.Dramevio.Lib.Placements.ContractPeriodContractOption)item.ContractOption,
                Notes = item.Notes,
                ReasonListItemId = item.ReasonListItemId,


                //Select Returned fields only
                ReasonName = item.ReasonName,
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                JobId = item.JobId,
                JobTitle = item.JobTitle,
                PersonId = item.PersonId,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,
                FilledByUserId = item.FilledByUserId,
                FilledByUserFirstName = item.FilledByUserFirstName,
                FilledByUserLastName = item.FilledByUserLastName,
                ActivityCount = item.ActivityCount,
                PlacementStartDate = item.PlacementStartDate,
                PlacementEndDate = item.PlacementEndDate,

                CompanyContactId = item.CompanyContactId,
                CompanyContactTitle = item.CompanyContactTitle,
                CompanyContactFirstName = item.CompanyContactFirstName,
                CompanyContactMiddleName = item.CompanyContactMiddleName,
                CompanyContactLastName = item.CompanyContactLastName,

                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                WorkingForCompanyContactTitle = item.WorkingForCompanyContactTitle,
                WorkingForCompanyContactFirstName = item.WorkingForCompanyContactFirstName,
                WorkingForCompanyContactMiddleName = item.WorkingForCompanyContactMiddleName,
                WorkingForCompanyContactLastName = item.WorkingForCompanyContactLastName,

                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                InvoiceCompanyContactTitle = item.InvoiceCompanyContactTitle,
                InvoiceCompanyContactFirstName = item.InvoiceCompanyContactFirstName,
                InvoiceCompanyContactMiddleName = item.InvoiceCompanyContactMiddleName,
                InvoiceCompanyContactLastName = item.InvoiceCompanyContactLastName
            };

            // Map XML contract period activities
            i.ContractPeriodActivities = XmlDataHelper.MapXmlData<IContractPeriodActivity>(item.ContractPeriodActivityData);

            // ActivityCount comes from its own column on the select row, separately from the
            // mapped ContractPeriodActivities collection; the two are set independently and
            // nothing here checks that they agree.
            return i;
        }

        #endregion

        #region CreateBusinessObjectFromDto
        /// <summary>
        /// Create a business object Contract Period
        /// </summary>
        /// <param name="item">Contract Period dto</param>
        /// <returns>Business Object</returns>
        public override IContractPeriod CreateBusinessObjectFromDto(IContractPeriodDto item)
        {
            // Only the stored columns are set. ContractPeriodActivities and all joined name fields
            // stay at their ContractPeriod defaults, so an object built here shows no mapped
            // activities even when the period has some.
            IContractPeriod i = new ContractPeriod()
            {
                PreviousContractPeriodId = item.PreviousContractPeriodId,
                PlacementId = item.PlacementId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ReasonListItemId = item.ReasonListItemId,
                ContractOption = (Ixledor.Dramevio.Lib.Placements.ContractPeriodContractOption)item.ContractOption,
                Notes = item.Notes
            };

            return i;
        }
        #endregion

        #region CreateDataTransferObject

        /// <summary>
        /// Create a data transfer object from an instance of the business object
        /// </summary>
        /// <param name="item">The business object</param>
        /// <returns>Contract Period dto</returns>
        public override IContractPeriodDto CreateDataTransferObject(IContractPeriod item)
        {
            // The byte cast of ContractOption mirrors the integer-to-enum cast in the read paths,
            // so an option read in as 2 goes out again as 2. ReasonListItemId is copied, but
            // ReasonName and every other joined display value are not.
            IContractPeriodDto dto = new ContractPeriodDto()
            {
                //Class properties
                PreviousContractPeriodId = item.PreviousContractPeriodId,
                PlacementId = item.PlacementId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ReasonListItemId = item.ReasonListItemId,
                ContractOption = (byte)item.ContractOption,
                Notes = item.Notes,
            };

            // No activity data is placed on the DTO, so anything in item.ContractPeriodActivities
            // is not carried by this conversion.
            return dto;
        }
        #endregion
    }
    #endregion
}
