namespace Ixledor.Dramevio.Adaptors
{
    using Ixledor.Common.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

    /// <summary>
    /// Adaptor class for objects of type <see cref="CompanyCreditCheck"/>.
    /// </summary>
    /// <seealso cref="Ixledor.Common.Adaptors.CommonWorkspaceAdaptor{Ixledor.Dramevio.Interfaces.Companies.BusinessObjects.ICompanyCreditCheck, Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects.ICompanyCreditCheckSelectDto, Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects.ICompanyCreditCheckDto}" />
    public class CompanyCreditCheckAdaptor
        : CommonWorkspaceAdaptor<ICompanyCreditCheck, ICompanyCreditCheckSelectDto, ICompanyCreditCheckDto>
    {
        /// <summary>
        /// Creates a business object <see cref="CompanyCreditCheck"/> from the Command's <see cref="ICompanyCreditCheckSelectDto"/> object.
        /// </summary>
        /// <param name="item">
        /// The DTO object represented in the business tier to be retrieved.
        /// </param>
        /// <returns>
        /// The <see cref="ICompanyCreditCheck"/> object which represents the DTO.
        /// </returns>
        public override ICompanyCreditCheck CreateBusinessObject(ICompanyCreditCheckSelectDto item)
        {
            // Maps every field of the select DTO, including read-only figures such as counts,
            // averages, creator names and document details that the saved DTO never carries, so
            // this object is richer than one built from a saved DTO.
            var result = new CompanyCreditCheck
            {
                CompanyId = item.CompanyId,
                CheckedDate = item.CheckedDate,
                NextCheckDate = item.NextCheckDate,
                CreditLimit = item.CreditLimit,
                CreditLimitInterval = (Ixledor.Common.Lib.Enums.IntervalType?)item.CreditLimitInterval,
                CreditLimitCurrencyId = item.CreditLimitCurrencyId,
                CreditLimitOption = item.CreditLimitOption,
                OutstandingBalance = item.OutstandingBalance,
                LastOutstandingBalanceDateTime = item.LastOutstandingBalanceDateTime,
                CreditScore = item.CreditScore,
                CreditScoreSourceListItemId = item.CreditScoreSourceListItemId,
                Notes = item.Notes,
                CompanyName = item.CompanyName,
                CreditCheckCompliantLevel = (Lib.Compliance.CompliantLevel)item.CreditCheckCompliantLevel,
                CreditScoreSource = item.CreditScoreSource,
                LiveJobCount = item.LiveJobCount,
                LivePersonSubmissionCount = item.LivePersonSubmissionCount,
                LivePlacementCount = item.LivePlacementCount,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                CurrencyDisplaySymbol = item.CurrencyDisplaySymbol,
                CreditCheckCount = item.CreditCheckCount,
                AverageCreditScore = item.AverageCreditScore,
                FirstCreatedDateTime = item.FirstCreatedDateTime,
                CompanyCreatedDateTime = item.CompanyCreatedDateTime,
                DocumentCount = item.DocumentCount,
                DocumentName = item.DocumentName,
                DocumentFileName = item.DocumentFileName,
                DocumentFileId = item.DocumentFileId,
            };

            // The same instance is returned with no further checks, so a null input fails with a
            // NullReferenceException when the first property is read.
            return result;
        }

        /// <summary>
        /// creates a business object from Data Transfer Object.
        /// </summary>
        /// <param name="item">
        /// The Data transfer object.
        /// </param>
        /// <returns>
        /// A <see cref="CompanyCreditCheck"/> object.
        /// </returns>
        public override ICompanyCreditCheck CreateBusinessObjectFromDto(ICompanyCreditCheckDto item)
        {
            // Only the stored credit check fields are set here, and CreditLimitOption is taken
            // from the DTO, which the reverse mapping also writes. Derived fields
            // such as CompanyName or LiveJobCount stay at their defaults.
            var result = new CompanyCreditCheck
            {
                CompanyId = item.CompanyId,
                CheckedDate = item.CheckedDate,
                NextCheckDate = item.NextCheckDate,
                CreditLimit = item.CreditLimit,
                CreditLimitInterval = (Ixledor.Common.Lib.Enums.IntervalType?)item.CreditLimitInterval,
                CreditLimitCurrencyId = item.CreditLimitCurrencyId,
                CreditLimitOption = item.CreditLimitOption,
                OutstandingBalance = item.OutstandingBalance,
                LastOutstandingBalanceDateTime = item.LastOutstandingBalanceDateTime,
                CreditScore = item.CreditScore,
                CreditScoreSourceListItemId = item.CreditScoreSourceListItemId,
                Notes = item.Notes,
            };

            // The interval cast keeps null as null, and an undefined byte code becomes an
            // IntervalType value with no named member.
            return result;
        }

        /// <summary>
        /// creates a data transfer object from business object.
        /// </summary>
        /// <param name="item">
        /// The business object.
        /// </param>
        /// <returns>
        /// A <see cref="CompanyCreditCheckDto"/> object.
        /// </returns>
        public override ICompanyCreditCheckDto CreateDataTransferObject(ICompanyCreditCheck item)
        {
            // CreditLimitOption is copied, so a value set on the business object is
            // carried into this DTO. The interval is cast to a nullable byte, so a null interval
            // stays null and any interval value outside the byte range cannot be stored.
            var result = new CompanyCreditCheckDto
            {
                CompanyId = item.CompanyId,
                CheckedDate = item.CheckedDate,
                NextCheckDate = item.NextCheckDate,
                CreditLimit = item.CreditLimit,
                CreditLimitInterval = (byte?)item.CreditLimitInterval,
                CreditLimitCurrencyId = item.CreditLimitCurrencyId,
                CreditLimitOption = item.CreditLimitOption,
                OutstandingBalance = item.OutstandingBalance,
                LastOutstandingBalanceDateTime = item.LastOutstandingBalanceDateTime,
                CreditScore = item.CreditScore,
                CreditScoreSourceListItemId = item.CreditScoreSourceListItemId,
                Notes = item.Notes,
            };

            // The DTO holds only the persisted columns, so it cannot carry a round trip of the
            // display fields.
            return result;
        }
    }
}
