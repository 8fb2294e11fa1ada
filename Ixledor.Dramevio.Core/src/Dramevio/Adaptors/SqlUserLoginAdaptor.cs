/*
 * Builds a SQL user login business object from its select DTO by copying only the login name; no
 * mapping back to a DTO exists.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class SqlUserLoginAdaptor : BaseAdaptor<ISqlUserLogin, ISqlUserLoginSelectDto>
    {
        public override ISqlUserLogin CreateBusinessObject(ISqlUserLoginSelectDto item)
        {
            return new SqlUserLogin
                   {
                       LoginName = item.LoginName
                   };
        }
    }
}
