namespace Ixledor.Dramevio.Adaptors
{
    using Ixledor.Common.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

    /// <summary>
    /// Adaptor class for objects of type <see cref="CvMarketingEvent"/>.
    /// </summary>
    /// <seealso cref="Ixledor.Common.Adaptors.CommonWorkspaceAdaptor{Ixledor.Dramevio.Interfaces.Companies.BusinessObjects.ICvMarketingEvent, Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects.ICvMarketingEventSelectDto, Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects.ICvMarketingEventDto}" />
    public class CvMarketingEventAdaptor
        : CommonWorkspaceAdaptor<ICvMarketingEvent, ICvMarketingEventSelectDto, ICvMarketingEventDto>
    {
        /// <summary>
        /// Creates a business object <see cref="CvMarketingEvent"/> from the Command's <see cref="ICvMarketingEventSelectDto"/> object.
        /// </summary>
        /// <param name="item">
        /// The DTO object represented in the business tier to be retrieved.
        /// </param>
        /// <returns>
        /// The <see cref="ICvMarketingEvent"/> object which represents the DTO.
        /// </returns>
        public override ICvMarketingEvent CreateBusinessObject(ICvMarketingEventSelectDto item)
        {
            // The select DTO supplies the same two fields as the saved DTO, so both build paths
            // give equal objects for equal input.
            return new CvMarketingEvent
            {
                Name = item.Name,
                LeadId = item.LeadId,
            };
        }

        /// <summary>
        /// creates a business object from Data Transfer Object.
        /// </summary>
        /// <param name="item">
        /// The Data transfer object.
        /// </param>
        /// <returns>
        /// A <see cref="CvMarketingEvent"/> object.
        /// </returns>
        public override ICvMarketingEvent CreateBusinessObjectFromDto(ICvMarketingEventDto item)
        {
            // Mirrors CreateBusinessObject, copying only Name and LeadId.
            return new CvMarketingEvent
            {
                Name = item.Name,
                LeadId = item.LeadId,
            };
        }

        /// <summary>
        /// creates a data transfer object from business object.
        /// </summary>
        /// <param name="item">
        /// The business object.
        /// </param>
        /// <returns>
        /// A <see cref="CvMarketingEventDto"/> object.
        /// </returns>
        public override ICvMarketingEventDto CreateDataTransferObject(ICvMarketingEvent item)
        {
            // Copies back the same two fields, so this is a full round trip of the stored data.
            var result = new CvMarketingEventDto
            {
                Name = item.Name,
                LeadId = item.LeadId,
            };

            // A null Name or LeadId is passed through unchanged.
            return result;
        }
    }
}
