/*
 * Concrete transfer object; it has no members beyond those inherited from
 * CommonDataTransferObject.
 */
namespace Ixledor.Common.DataTransferObjects
{
    public class BasicDataTransferObject : CommonDataTransferObject, Interfaces.DataTransferObjects.IBasicDataTransferObject
    {
        public BasicDataTransferObject()
        {
        }
    }
}
