/*
 * Converts record retention policies between a select DTO, a plain DTO and the business object by
 * copying fields one to one and casting numeric codes to and from enums. Each method returns null
 * when given null.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class RecordRetentionPolicyAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IRecordRetentionPolicy, IRecordRetentionPolicySelectDto, IRecordRetentionPolicyDto>
    {
        /// <summary>
        /// Builds the business object from the select DTO, the only input mapped here that fills
        /// DocumentId and DocumentName.
        /// </summary>
        public override IRecordRetentionPolicy CreateBusinessObject(IRecordRetentionPolicySelectDto item)
        {
            if (item == null)
            {
                return null;
            }

            // Enum casts do not check range, so a code with no matching member passes through as
            // an unnamed enum value.
            return new Ixledor.Dramevio.BusinessObjects.RecordRetentionPolicy
            {
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                RetentionPolicy = (Ixledor.Dramevio.Lib.Common.PersonConsentOption)item.RetentionPolicy,
                PolicySource = (Ixledor.Dramevio.Lib.Common.PersonConsentRecordSource)item.PolicySource,
                PolicyStartDate = item.PolicyStartDate,
                Details = item.Details,
                DocumentId = item.DocumentId,
                DocumentName = item.DocumentName
            };
        }

        /// <summary>
        /// Maps the same fields as above but leaves DocumentId and DocumentName unset, so they keep
        /// their defaults.
        /// </summary>
        public override IRecordRetentionPolicy CreateBusinessObjectFromDto(IRecordRetentionPolicyDto item)
        {
            if (item == null)
            {
                return null;
            }

            return new Ixledor.Dramevio.BusinessObjects.RecordRetentionPolicy
            {
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                RetentionPolicy = (Ixledor.Dramevio.Lib.Common.PersonConsentOption)item.RetentionPolicy,
                PolicySource = (Ixledor.Dramevio.Lib.Common.PersonConsentRecordSource)item.PolicySource,
                PolicyStartDate = item.PolicyStartDate,
                Details = item.Details
            };
        }

        /// <summary>
        /// Casts the enums back to numeric codes: an int for the table id and a byte for the policy
        /// and source. Document id and name are not copied, so a round trip through this DTO drops
        /// them.
        /// </summary>
        public override IRecordRetentionPolicyDto CreateDataTransferObject(IRecordRetentionPolicy item)
        {
            if (item == null)
            {
                return null;
            }

            return new Ixledor.Dramevio.DataTransferObjects.RecordRetentionPolicyDto
            {
                TableId = (int)item.TableId,
                RecordId = item.RecordId,
                PolicySource = (byte)item.PolicySource,
                RetentionPolicy = (byte)item.RetentionPolicy,
                PolicyStartDate = item.PolicyStartDate,
                Details = item.Details
            };
        }
    }
}
