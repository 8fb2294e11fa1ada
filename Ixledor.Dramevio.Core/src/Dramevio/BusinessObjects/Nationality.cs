/*
 * Holds a nationality as a single name on top of the common business object fields.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class Nationality : CommonBusinessObject, INationality
    {
        public string Name { get; set; }
    }
}
