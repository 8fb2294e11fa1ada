/*
 * Adds no members of its own; it exposes the inherited RecordGroupDataSelectDto fields as an
 * IRecordGroupData.
 */
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class RecordGroupData : RecordGroupDataSelectDto, IRecordGroupData
    {
    }
}
