/*
 * Builds distribution group recipients from the select DTO only, because the base adaptor is typed
 * with just the business object and the select DTO and this class offers no conversion back.
 * TableId, RecordId, Communication and SourceType are copied as they are, with no enum cast.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class DistributionGroupRecipientAdaptor : Ixledor.Common.Adaptors.BaseAdaptor<IDistributionGroupRecipient, IDistributionGroupRecipientSelectDto>
    {
        public override IDistributionGroupRecipient CreateBusinessObject(IDistributionGroupRecipientSelectDto item)
        {
            return new BusinessObjects.DistributionGroupRecipient
            {
                TableId = item.TableId,
                RecordId = item.RecordId,
                Communication = item.Communication,
                SourceType = item.SourceType
            };
        }
    }
}
