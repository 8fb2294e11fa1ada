using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IDataGroupUserData
    {
            /// <summary>
        /// Data Group User Links.
        /// </summary>
        List<IDataGroupUserLink> DataGroupUserLinks { get; set; }
        /// <summary>
        /// Returns datagroup with specified Id.
        /// </summary>
        /// <param name="dataGroupId"></param>
        /// <returns></returns>
        IDataGroup GetDataGroupById(int dataGroupId);
        /// <summary>
        /// Data Group Links.
        /// </summary>
        List<IDataGroupLink> DataGroupLinks { get; set; }
        /// <summary>
        /// Whether has data group links.
        /// </summary>
        bool HasDataGroupLinks { get; }
}
}
