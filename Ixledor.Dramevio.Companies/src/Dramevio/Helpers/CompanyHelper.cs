using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// Provides helper methods for interaction with Company entities.
    /// </summary>
    public static class CompanyHelper
    {
        /// <summary>
        /// Copies company details to a job.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="job">The job.</param>
        /// <param name="updateTermsCurrency">if set to <c>true</c> updates job terms currency to the currency in the Company terms.</param>
        public static void CopyToJob(ICompany company, IJob job, bool updateTermsCurrency)
        {
            // General
            job.CompanyId = company.Id;
            job.CompanyName = company.Name;

            // Maximum number of CVs sent to client allowed
            if (company.MaximumNumberOfCvsToSend > 0)
                job.MaximumNumberOfCvsToSend = company.MaximumNumberOfCvsToSend;

            // Po number
            if (company.PoNumberOption == CompanyPoNumberOption.JobSpecificPoNumber)
                job.PoNumberRequired = true;

            // Company reference number
            if (company.ReferenceMonths > 0)
                job.ReferenceMonths = company.ReferenceMonths;
            // Reference months and number are copied only when positive, so zero keeps the job's
            // values.
            if (company.ReferenceNumber > 0)
                job.ReferenceNumber = company.ReferenceNumber;

            if (updateTermsCurrency)
            {
                // The default currency is read from settings only when currencies are being
                // updated.
                var defaultCurrencyId = IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
                if (company.HasTerms)
                {
                    // A company with terms but no terms currency (zero or less) falls back to the
                    // default currency for both charge and payment.
                    job.ChargeCurrencyId = company.TermsCurrencyId > 0 ? company.TermsCurrencyId : defaultCurrencyId;
                    job.PaymentCurrencyId = company.TermsCurrencyId > 0 ? company.TermsCurrencyId : defaultCurrencyId;
                }
                else
                {
                    job.ChargeCurrencyId = defaultCurrencyId;
                    job.PaymentCurrencyId = defaultCurrencyId;
                }
            }
        }
    }
}
