using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobAlertOptionsDao : IBaseDataAccessObject<IJobAlertOptionsDto>
    {
            /// <summary>
        /// Looks up the options by their own id, using the same procedure as the per-person lookup.
        /// </summary>
        IJobAlertOptionsSelectDto SelectFirst(int id);
        IJobAlertOptionsSelectDto Select(int personId);
}
}
