using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ISqlUserLoginSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Pairs a database login with an application user name.
        /// </summary>
        string LoginName { get; set; }
}
}
