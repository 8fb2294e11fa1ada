/*
 * Converts applicant type links between the select DTO, the business object and the editable DTO.
 * TableId is an int on both DTOs and a DramevioTableId on the business object, and it is cast in
 * each direction, so its number round-trips unchanged. Name and Colour come only from the select
 * DTO.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

using Ixledor.Dramevio.Interfaces.Companies;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;




namespace Ixledor.Dramevio.Adaptors
{
    public class ApplicantTypeLinkAdaptor: Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IApplicantTypeLink , IApplicantTypeLinkSelectDto, IApplicantTypeLinkDto>
    
    {
        

        /// <summary>
        /// The int-to-DramevioTableId cast does not check that the number names a defined member,
        /// so an unknown table id passes through as it is.
        /// </summary>
        public override IApplicantTypeLink CreateBusinessObject (IApplicantTypeLinkSelectDto item)
        { 
            return new ApplicantTypeLink 
            { 
                    TableId = (DramevioTableId)item.TableId,
                    RecordId = item.RecordId,
                    TypeListItemId = item.TypeListItemId,
                    Name = item.Name,
                    Colour = item.Colour
            };       
        }
        
        public override IApplicantTypeLink CreateBusinessObjectFromDto (IApplicantTypeLinkDto item)
        { 
            return new ApplicantTypeLink 
            { 
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                TypeListItemId = item.TypeListItemId
            };       
        }
    
        /// <summary>
        /// The editable DTO does not carry Name or Colour, so they are dropped here.
        /// </summary>
        public override IApplicantTypeLinkDto CreateDataTransferObject (IApplicantTypeLink item)
        {
            return new ApplicantTypeLinkDto
            {
                TableId = (int)item.TableId,
                RecordId = item.RecordId,
                TypeListItemId = item.TypeListItemId
            };
        }
    }
    
}
