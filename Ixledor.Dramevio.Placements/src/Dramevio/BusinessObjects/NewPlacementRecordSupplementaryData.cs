/*
 * A placement-specific type that adds no members to its common supplementary-data base.
 */
using Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class NewPlacementRecordSupplementaryData: CommonNewRecordSupplementaryData
    {
        
    }
}
