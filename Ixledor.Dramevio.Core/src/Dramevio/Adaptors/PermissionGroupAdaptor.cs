/*
 * Converts permission groups between select rows, transfer objects and PermissionGroup business
 * objects. The business object paths copy only Name. The outbound path also writes the group's
 * permission sets as XML data through XmlParameterHelper.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies.Helpers;

using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class PermissionGroupAdaptor : CommonWorkspaceAdaptor<IPermissionGroup, IPermissionGroupSelectDto, IPermissionGroupDto>
    {
        /// <summary>
        /// Copies Name alone. There is no null check here, unlike the DTO paths, so a null row
        /// throws NullReferenceException.
        /// </summary>
        public override IPermissionGroup CreateBusinessObject(IPermissionGroupSelectDto item)
        {
            return new PermissionGroup
                       {
                           Name = item.Name
                       };
        }

        /// <summary>
        /// A null DTO gives null. Otherwise only Name is copied, and PermissionSets is not filled
        /// by this method.
        /// </summary>
        public override IPermissionGroup CreateBusinessObjectFromDto(IPermissionGroupDto item)
        {
            if (item == null) return null;
            return new PermissionGroup
                       {
                           Name = item.Name
                       };
        }

        /// <summary>
        /// A null business object gives null. This is the only path that reads PermissionSets.
        /// </summary>
        public override IPermissionGroupDto CreateDataTransferObject(IPermissionGroup item)
        {
          if (item == null) return null;
          // PermissionSets goes through XmlParameterHelper.ToXmlSqlParameter, and its result is
          // stored in PermissionSetXmlData next to Name.
          return new PermissionGroupDto
                     {
                       Name = item.Name,
                       PermissionSetXmlData = XmlParameterHelper.ToXmlSqlParameter(item.PermissionSets)
                     };
        }
    }
}
