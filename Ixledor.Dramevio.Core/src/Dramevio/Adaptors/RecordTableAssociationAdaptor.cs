/*
 * Converts links between a record and another table among select row, DTO and business object.
 * Both table ids are cast between int and DramevioTableId. ExtendedType, which is nullable in both
 * input shapes, becomes 0 when it is missing. The created and modified user names come only from
 * select rows and are not written back.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Holds no state, and none of the three methods checks its argument for null.
    /// </summary>
    public class RecordTableAssociationAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IRecordTableAssociation, IRecordTableAssociationSelectDto, IRecordTableAssociationDto>
    {
        /// <summary>
        /// A null item throws on the first member access. The four user-name strings are copied
        /// without change.
        /// </summary>
        public override IRecordTableAssociation CreateBusinessObject(IRecordTableAssociationSelectDto item)
        {
            // A null ExtendedType is replaced by 0 before the cast, so null maps to
            // (RecordTableAssociationExtendedType)0 and 3 maps to
            // (RecordTableAssociationExtendedType)3.
            return new Ixledor.Dramevio.BusinessObjects.RecordTableAssociation
            {
                RecordId = item.RecordId,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                AssociatedTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.AssociatedTableId,
                ExtendedType = (Ixledor.Dramevio.Lib.Common.RecordTableAssociationExtendedType)(item.ExtendedType.HasValue ? item.ExtendedType : 0),
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                ModifiedUserFirstName = item.ModifiedUserFirstName,
                ModifiedUserLastName = item.ModifiedUserLastName
            };
        }

        /// <summary>
        /// Same null-to-0 rule for ExtendedType as the select-row path, without the user names.
        /// </summary>
        public override IRecordTableAssociation CreateBusinessObjectFromDto(IRecordTableAssociationDto item)
        {
            // TableId and AssociatedTableId are cast without a defined-value check, so any int
            // passes through.
            return new Ixledor.Dramevio.BusinessObjects.RecordTableAssociation
            {
                RecordId = item.RecordId,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                AssociatedTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.AssociatedTableId,
                ExtendedType = (Ixledor.Dramevio.Lib.Common.RecordTableAssociationExtendedType)(item.ExtendedType.HasValue ? item.ExtendedType : 0)
            };
        }

        /// <summary>
        /// ExtendedType is always written as a byte here, even when it was null on input.
        /// </summary>
        public override IRecordTableAssociationDto CreateDataTransferObject(IRecordTableAssociation item)
        {
            // A row whose ExtendedType was null is read as 0 and written back as byte 0, so the
            // distinction between null and 0 does not survive a round trip. The user names are
            // dropped.
            return new Ixledor.Dramevio.DataTransferObjects.RecordTableAssociationDto
            {
                RecordId = item.RecordId,
                TableId = (int)item.TableId,
                AssociatedTableId = (int)item.AssociatedTableId,
                ExtendedType = (byte)item.ExtendedType
            };
        }
    }
}
