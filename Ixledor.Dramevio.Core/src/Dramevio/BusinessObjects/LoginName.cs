/*
 * Holds a login alias, login and password with an optional assigned user id, and finds the
 * matching user on demand.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.Lib.Infrastructure;
    using Ixledor.Dramevio.Interfaces.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

    public class LoginName : CommonBusinessObject, ILoginName
    {
        private IUser _user;

        public string AliasName { get; set; }

        public string Login { get; set; }
        
        public string Password { get; set; }

        public int? AssignedUserId { get; set; }

        /// <summary>
        /// Only a non-null user is cached, so a null Login or a failed lookup is retried on each
        /// read. A cached user is not refreshed when Login changes.
        /// </summary>
        public IUser User
        {
            get
            {
                if (_user != null) return _user;

                var userManager = IoC.Resolve<IUserManager>();

                if (Login != null) _user = userManager.GetUserByUserName(Login);

                return _user;
            }
        }
    }
}
