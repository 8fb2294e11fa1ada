using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data Group Business Object
    /// </summary>
    [System.Serializable]
    public class DataGroup : CommonBusinessObject, IDataGroup
    {
        /// <summary>
        /// Data Group Name.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Data Group Description.
        /// </summary>
        [DataMember(Name = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Record Type.
        /// </summary>
        [DataMember(Name = "RecordType")]
        public DataGroupRecordType RecordType { get; set; }

        /// <summary>
        /// Data Group Parent Id.
        /// Null means it is a first level group.
        /// </summary>
        [DataMember(Name = "ParentDataGroupId")]
        public int? ParentDataGroupId { get; set; }

        /// <summary>
        /// Should Serialise Parent Data Group Id.
        /// If null, eliminates the property from serialisation.
        /// </summary>
        /// <returns>
        /// Returns true if ParentDataGroupId has a value.
        /// </returns>
        public bool ShouldSerializeParentDataGroupId()
        {
            // Uses the ShouldSerialize naming pattern so a first-level group, which has a null
            // parent, leaves the parent id out of the output rather than writing an empty value.
            return ParentDataGroupId != null;
        }
    }
}
