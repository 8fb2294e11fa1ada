/*
 * Extends the CV marketing event transfer object, keeping its Name and LeadId, with a non-nullable
 * CompanyContactId.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Interfaces.Companies.DataTransferObjects;

    public class CvMarketingEventSelectDto : CvMarketingEventDto, ICvMarketingEventSelectDto
    {
        #region Interface Implementations
        public int CompanyContactId { get; set; }
        #endregion // Interface Implementations
    }
}
