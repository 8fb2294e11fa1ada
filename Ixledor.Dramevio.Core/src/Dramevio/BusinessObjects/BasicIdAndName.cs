/*
 * Minimal record carrying only a name on top of the common business object fields.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BasicIdAndName : CommonBusinessObject, IBasicIdAndName
    {
        public string Name { get; set; }
    }
}
