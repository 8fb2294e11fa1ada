/*
 * Adds a Name and an optional LeadId to the fields inherited from CommonDataTransferObject for a
 * CV marketing event.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Common.DataTransferObjects;
    using Interfaces.Companies.DataTransferObjects;

    public class CvMarketingEventDto : CommonDataTransferObject, ICvMarketingEventDto
    {
        #region Interface Implementations
        public string Name { get; set; }

        public int? LeadId { get; set; }
        #endregion // Interface Implementations
    }
}
