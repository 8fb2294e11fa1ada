/*
 * Converts recruit type links between the select DTO, the business object and the editable DTO.
 * All three overrides copy the same three fields: TableId, RecordId and ApplicantTypeListItemId.
 * Unlike the other link adaptors, a record therefore passes in both directions with nothing lost.
 * TableId is cast from int to DramevioTableId when reading and back to int when writing.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

using Ixledor.Dramevio.Interfaces.Companies;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;




namespace Ixledor.Dramevio.Adaptors
{
    public class BusinessRecruitTypeLinkAdaptor: Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IBusinessRecruitTypeLink , IBusinessRecruitTypeLinkSelectDto, IBusinessRecruitTypeLinkDto>
    
    {
        

        /// <summary>
        /// The enum cast keeps any int as it is, whether or not DramevioTableId defines that value.
        /// </summary>
        public override IBusinessRecruitTypeLink CreateBusinessObject (IBusinessRecruitTypeLinkSelectDto item)
        { 
            return new BusinessRecruitTypeLink 
            { 
                    TableId = (DramevioTableId)item.TableId,
                    RecordId = item.RecordId,
                    ApplicantTypeListItemId = item.ApplicantTypeListItemId
            };       
        }
        
        public override IBusinessRecruitTypeLink CreateBusinessObjectFromDto (IBusinessRecruitTypeLinkDto item)
        { 
            return new BusinessRecruitTypeLink 
            { 
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                ApplicantTypeListItemId = item.ApplicantTypeListItemId
            };       
        }
    
        /// <summary>
        /// Casting back to int returns the same number the DTO supplied, so TableId survives a full
        /// round trip.
        /// </summary>
        public override IBusinessRecruitTypeLinkDto CreateDataTransferObject (IBusinessRecruitTypeLink item)
        {
            return new BusinessRecruitTypeLinkDto
            {
                TableId = (int)item.TableId,
                RecordId = item.RecordId,
                ApplicantTypeListItemId = item.ApplicantTypeListItemId
            };
        }
    }
    
}
