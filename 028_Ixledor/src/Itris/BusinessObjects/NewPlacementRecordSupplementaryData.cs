using Ixledor.Itris.BusinessObjects.MediatorServiceMessages;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Adds no members. It carries only what CommonNewRecordSupplementaryData defines.
    /// </summary>
    public class NewPlacementRecordSupplementaryData: CommonNewRecordSupplementaryData
    {
        
    }
}
