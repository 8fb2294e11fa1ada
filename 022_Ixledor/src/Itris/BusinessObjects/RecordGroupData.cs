using Ixledor.Itris.DataTransferObjects;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Adds nothing to the select DTO. It exists so the data can be used through IRecordGroupData.
    /// </summary>
    public class RecordGroupData : RecordGroupDataSelectDto, IRecordGroupData
    {
    }
}
