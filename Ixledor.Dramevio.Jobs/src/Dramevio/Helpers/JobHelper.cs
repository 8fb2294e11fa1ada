/*
 * Copies field values between job records and placement or company-contact objects, in both
 * directions. The methods are static and share no state, and each one overwrites the target's
 * properties in place. The Get…FromJob methods get a fresh contact from IoC.Resolve and fill it
 * through the matching Copy…FromJob method. The CopyFrom… methods go the other way, writing a
 * contact's details onto the job, and they clear those job fields when the contact is null.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.Helpers
{
    public static class JobHelper
    {
        /// <summary>
        /// Most placement fields are overwritten outright. The nullable start date, end date and
        /// currency ids are exceptions: they change only when the job supplies a value, so the
        /// placement's existing values survive otherwise.
        /// </summary>
        public static void CopyToPlacement(IJob job, IPlacement placement)
        {
            placement.JobId = job.Id;

            // The job's own permission group lands in the placement's company-level permission
            // field.
            placement.CompanyRecordImagePermissionGroup = job.RecordImagePermissionGroup;
            placement.CompanyId = job.CompanyId;
            placement.CompanyName = job.CompanyName;
            placement.CompanyContactId = job.CompanyContactId;
            placement.ContactTitle = job.ContactTitle;
            placement.ContactFirstName = job.ContactFirstName;
            placement.ContactMiddleName = job.ContactMiddleName;
            placement.ContactLastName = job.ContactLastName;
            // This pair receives the same main-contact names as ContactFirstName and
            // ContactLastName, so after the copy both pairs hold identical values.
            placement.CompanyContactFirstName = job.ContactFirstName;
            placement.CompanyContactLastName = job.ContactLastName;
            placement.WorkingForCompanyContactId = job.WorkingForCompanyContactId;
            placement.WorkingForContactTitle = job.WorkingForContactTitle;
            placement.WorkingForContactFirstName = job.WorkingForContactFirstName;
            placement.WorkingForContactMiddleName = job.WorkingForContactMiddleName;
            placement.WorkingForContactLastName = job.WorkingForContactLastName;
            placement.InvoiceCompanyContactId = job.InvoiceCompanyContactId;
            placement.InvoiceContactTitle = job.InvoiceContactTitle;
            placement.InvoiceContactFirstName = job.InvoiceContactFirstName;
            placement.InvoiceContactMiddleName = job.InvoiceContactMiddleName;
            placement.InvoiceContactLastName = job.InvoiceContactLastName;
            placement.PrimaryAddressId = job.PrimaryAddressId;
            placement.Addresses = job.Addresses;
            placement.InvoiceCompanyAddressId = job.InvoiceCompanyAddressId;
            placement.InvoiceAddress = job.InvoiceAddress;
            placement.WorkType = job.WorkType;
            // A null job date leaves the placement's date untouched rather than clearing it; for
            // example, a job with no EndDate keeps the placement's existing end date.
            if (job.StartDate.HasValue)
                placement.StartDate = job.StartDate;
            if (job.EndDate.HasValue)
                placement.EndDate = job.EndDate;
            // The job's WorkLocation maps to a differently named placement property.
            placement.LocationName = job.WorkLocation;
            placement.PurchaseOrderNumber = job.PurchaseOrderNumber;
            placement.CostCentreId = job.CostCentreId;
            placement.CostCentreName = job.CostCentreName;
            placement.WorkCapacity = job.WorkCapacity;
            placement.JobReasonListItemId = job.JobReasonListItemId;
            placement.JobReasonName = job.JobReasonName;
            placement.CurrentPayment = job.CurrentPayment;
            placement.PaymentInterval = job.PaymentInterval;
            // Coalescing with the placement's own value keeps its currency when the job has none;
            // for example, a job currency of null and a placement currency of 3 leaves 3 in place.
            placement.PaymentCurrencyId = job.PaymentCurrencyId ?? placement.PaymentCurrencyId;
            placement.CurrentCharge = job.CurrentCharge;
            placement.ChargeInterval = job.ChargeInterval;
            placement.ChargeCurrencyId = job.ChargeCurrencyId ?? placement.ChargeCurrencyId;
            placement.WorkLocationArrangement = job.WorkLocationArrangement;
        }

        /// <summary>
        /// Fills the contact from the job's main-contact fields. When CompanyContactId is null, Id
        /// becomes the default of its underlying type.
        /// </summary>
        public static void CopyToContact(IJob job, ICompanyContact contact)
        {
            contact.Id = job.CompanyContactId.GetValueOrDefault();
            contact.CompanyId = job.CompanyId;
            contact.CompanyName = job.CompanyName;
            contact.Title = job.ContactTitle;
            contact.FirstName = job.ContactFirstName;
            contact.MiddleName = job.ContactMiddleName;
            contact.LastName = job.ContactLastName;
            contact.CompanyRecordImagePermissionGroup = job.RecordImagePermissionGroup;
        }

        /// <summary>
        /// Writes the same contact properties from the same job properties as CopyToContact, only
        /// in a different order, so the two produce identical results.
        /// </summary>
        public static void CopyMainContactFromJob(IJob job, ICompanyContact contact)
        {
            contact.Id = job.CompanyContactId.GetValueOrDefault();
            contact.CompanyId = job.CompanyId;
            contact.Title = job.ContactTitle;
            contact.FirstName = job.ContactFirstName;
            contact.MiddleName = job.ContactMiddleName;
            contact.LastName = job.ContactLastName;
            contact.CompanyName = job.CompanyName;
            contact.CompanyRecordImagePermissionGroup = job.RecordImagePermissionGroup;
        }

        /// <summary>
        /// Person fields come from the job's WorkingFor… properties, but the company id, company
        /// name and permission group still come from the job itself, so the line manager is placed
        /// at the job's company.
        /// </summary>
        public static void CopyLineManagerContactFromJob(IJob job, ICompanyContact contact)
        {
            contact.Id = job.WorkingForCompanyContactId.GetValueOrDefault();
            contact.CompanyId = job.CompanyId;
            contact.Title = job.WorkingForContactTitle;
            contact.FirstName = job.WorkingForContactFirstName;
            contact.MiddleName = job.WorkingForContactMiddleName;
            contact.LastName = job.WorkingForContactLastName;
            contact.CompanyName = job.CompanyName;
            contact.CompanyRecordImagePermissionGroup = job.RecordImagePermissionGroup;
        }

        /// <summary>
        /// Through the null-conditional reads, a null contact sets all five main-contact fields on
        /// the job to null. The job's company fields are never touched here.
        /// </summary>
        public static void CopyFromMainContact(IJob job, ICompanyContact mainContact)
        {
            job.CompanyContactId = mainContact?.Id;
            job.ContactTitle = mainContact?.Title;
            job.ContactFirstName = mainContact?.FirstName;
            job.ContactMiddleName = mainContact?.MiddleName;
            job.ContactLastName = mainContact?.LastName;
        }

        /// <summary>
        /// Line-manager counterpart of CopyFromMainContact; a null contact clears the five
        /// WorkingFor… fields.
        /// </summary>
        public static void CopyFromLineManagerContact(IJob job, ICompanyContact lineManagerContact)
        {
            job.WorkingForCompanyContactId = lineManagerContact?.Id;
            job.WorkingForContactTitle = lineManagerContact?.Title;
            job.WorkingForContactFirstName = lineManagerContact?.FirstName;
            job.WorkingForContactMiddleName = lineManagerContact?.MiddleName;
            job.WorkingForContactLastName = lineManagerContact?.LastName;
        }

        /// <summary>
        /// Builds a new contact rather than modifying an existing one, so the caller owns the
        /// returned instance.
        /// </summary>
        public static ICompanyContact GetMainContactFromJob(IJob job)
        {
            var result = IoC.Resolve<ICompanyContact>();
            CopyMainContactFromJob(job, result);
            return result;
        }

        /// <summary>
        /// Same as GetMainContactFromJob, but filled from the WorkingFor… fields.
        /// </summary>
        public static ICompanyContact GetLineManagerContactFromJob(IJob job)
        {
            var result = IoC.Resolve<ICompanyContact>();
            CopyLineManagerContactFromJob(job, result);
            return result;
        }
    }
}
