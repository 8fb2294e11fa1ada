/*
 * Converts a company contact's promotion history entries between the select row, the
 * ICompanyContactPromotionHistory business object and its DTO. All three methods copy the same six
 * stored fields: contact id, start and end date, job title, department id and address id. Only the
 * select row path also fills display values. These are the person's first and last name, person
 * id, department name, address text and post code.
 */
namespace Ixledor.Dramevio.Adaptors
{
    using Ixledor.Common.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

    public class CompanyContactPromotionHistoryAdaptor : CommonWorkspaceAdaptor<ICompanyContactPromotionHistory, ICompanyContactPromotionHistorySelectDto, ICompanyContactPromotionHistoryDto>
    {
        /// <summary>
        /// Copies the six stored fields plus the display values from one select row, without
        /// lookups or checks.
        /// </summary>
        public override ICompanyContactPromotionHistory CreateBusinessObject(ICompanyContactPromotionHistorySelectDto item)
        {
            return new CompanyContactPromotionHistory
            {
                CompanyContactId = item.CompanyContactId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                JobTitle = item.JobTitle,
                CompanyDepartmentId = item.CompanyDepartmentId,
                AddressId = item.AddressId,

                FirstName = item.FirstName,
                LastName = item.LastName,
                PersonId = item.PersonId,
                DepartmentName = item.DepartmentName,
                Address = item.Address,
                PostCode = item.PostCode
            };
        }

        /// <summary>
        /// Only the six stored fields are set. Names, person id, department name, address and post
        /// code stay at their defaults, because the DTO does not carry them.
        /// </summary>
        public override ICompanyContactPromotionHistory CreateBusinessObjectFromDto(ICompanyContactPromotionHistoryDto item)
        {
            return new CompanyContactPromotionHistory
            {
                CompanyContactId = item.CompanyContactId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                JobTitle = item.JobTitle,
                CompanyDepartmentId = item.CompanyDepartmentId,
                AddressId = item.AddressId,
            };
        }

        /// <summary>
        /// Writes back only the six stored fields. Any display values the business object holds are
        /// dropped, so they cannot be saved through this DTO.
        /// </summary>
        public override ICompanyContactPromotionHistoryDto CreateDataTransferObject(ICompanyContactPromotionHistory item)
        {
            return new DataTransferObjects.CompanyContactPromotionHistoryDto
            {
                CompanyContactId = item.CompanyContactId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                JobTitle = item.JobTitle,
                CompanyDepartmentId = item.CompanyDepartmentId,
                AddressId = item.AddressId,
            };
        }
    }
}
