using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface ILoginName : ICommonBusinessObject
    {
            string AliasName { get; set; }
        string Login { get; set; }
        string Password { get; set; }
        /// <summary>
        /// Resolves the user lazily through IoC and caches it. A null result is not cached, so a
        /// later read looks the user up again. With a null Login no lookup is made.
        /// </summary>
        IUser User { get; }
}
}
