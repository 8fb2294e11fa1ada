using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IMarketingPreferenceDao
    {
            /// <summary>
        /// Returns the first row the select procedure yields for this id, sharing that procedure
        /// with the filtered Select.
        /// </summary>
        IMarketingPreferenceSelectDto SelectFirst(int id);
}
}
