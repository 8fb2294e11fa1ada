using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ISqlUserLoginDao : IDataAccessObject
    {
            ICollection<ISqlUserLoginSelectDto> Select();
        bool CreateLogin(string loginName, string password);
        bool CreateUser(string userName);
        /// <summary>
        /// When includeDropLogin is true, the procedure is also asked to drop the login along with
        /// the user.
        /// </summary>
        bool DropUser(string userName, bool includeDropLogin);
        /// <summary>
        /// With a null or empty oldPassword, OldPassword is left out altogether rather than sent as
        /// empty, and the procedure's own default applies.
        /// </summary>
        bool ChangePassword(string userName, string newPassword, string oldPassword = null);
        /// <summary>
        /// The user id is sent together with the old and new login names, so the procedure can
        /// rename the login and update the matching user row in one call.
        /// </summary>
        bool ChangeUserName(int userId, string oldUserName, string newUserName);
}
}
