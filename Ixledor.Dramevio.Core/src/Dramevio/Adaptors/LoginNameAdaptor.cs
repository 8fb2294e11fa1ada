/*
 * Converts login names between select rows, transfer objects and LoginName business objects,
 * copying the alias, login and password as given. The select row alone also supplies
 * AssignedUserId.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class LoginNameAdaptor : CommonWorkspaceAdaptor<ILoginName, ILoginNameSelectDto, ILoginNameDto>
    {
        /// <summary>
        /// This is the only path that sets AssignedUserId, so only a LoginName built from a select
        /// row carries the assigned user link.
        /// </summary>
        public override ILoginName CreateBusinessObject(ILoginNameSelectDto item)
        {
            return new LoginName
                       {
                           AliasName = item.AliasName, 
                           Login = item.Login, 
                           Password = item.Password, 
                           AssignedUserId = item.AssignedUserId
                       };
        }

        /// <summary>
        /// AssignedUserId is neither read here nor written by CreateDataTransferObject, so it does
        /// not travel through LoginNameDto.
        /// </summary>
        public override ILoginName CreateBusinessObjectFromDto(ILoginNameDto item)
        {
            return new LoginName
            {
              AliasName = item.AliasName,
              Login = item.Login,
              Password = item.Password
            };
        }

        /// <summary>
        /// Writes only AliasName, Login and Password. The password is copied as it stands, with no
        /// change made in this method.
        /// </summary>
        public override ILoginNameDto CreateDataTransferObject(ILoginName item)
        {
            return new LoginNameDto
            {
              AliasName = item.AliasName,
              Login = item.Login,
              Password = item.Password
            };
        }
    }
}
