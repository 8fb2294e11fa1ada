using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    ///<summary>
    /// Data group user data.
    ///</summary>
    public class DataGroupUserData : IDataGroupUserData
    {      

        /// <summary>
        /// Datagroups
        /// </summary>
        public List<IDataGroup> DataGroups { get; set; }

        /// <summary>
        /// Data Group User Links.
        /// </summary>
        public List<IDataGroupUserLink> DataGroupUserLinks { get; set; }

        /// <summary>
        /// Data Group Links.
        /// </summary>
        public List<IDataGroupLink> DataGroupLinks { get; set; }

        /// <summary>
        /// Whether has data group links.
        /// </summary>
        public bool HasDataGroupLinks => DataGroupLinks?.Count > 0;

        /// <summary>
        /// Returns datagroup with specified Id.
        /// </summary>
        /// <param name="dataGroupId"></param>
        /// <returns></returns>
        public IDataGroup GetDataGroupById(int dataGroupId)
        {
            // Returns null when no group has that id. It throws if DataGroups has not been set.
            return DataGroups.FirstOrDefault(
                group =>
                group.Id == dataGroupId);
        }
    }
}
