using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Comparers
{
    /// <summary>
    /// Matches record table associations by what they join (the record, its table and the
    /// associated table), not by row Id, so a requested association that is not saved yet matches
    /// the stored one it stands for.
    /// </summary>
    public struct RecordTableAssociationId : IEqualityComparer<IRecordTableAssociation>
    {
        public bool Equals(IRecordTableAssociation x, IRecordTableAssociation y)
        {
            return x.RecordId == y.RecordId && x.TableId == y.TableId && x.AssociatedTableId == y.AssociatedTableId;
        }

        public int GetHashCode(IRecordTableAssociation obj)
        {
            return (obj.RecordId, obj.TableId, obj.AssociatedTableId).GetHashCode();
        }
    }
}
