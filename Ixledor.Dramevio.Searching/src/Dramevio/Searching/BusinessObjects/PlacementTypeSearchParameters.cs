/*
 * Three independent flags select permanent, contract and temporary placements. HasValue is true
 * when at least one flag is set, each flag is serialized only when true, and ShouldSerialize drops
 * the whole object when no flag is set.
 */
#region Using Directives

using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using System.Runtime.Serialization;

#endregion

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class PlacementTypeSearchParameters : IPlacementTypeSearchParameters
    {
        #region public properties

        /// <summary>
        /// Search permanent
        /// </summary>
        [DataMember(Name="HasPermanent")] public bool HasPermanent { get; set; }


        /// <summary>
        /// Search contract
        /// </summary>
        [DataMember(Name="HasContract")] public bool HasContract { get; set; }

        /// <summary>
        /// Search temporary
        /// </summary>
        [DataMember(Name="HasTemporary")] public bool HasTemporary { get; set; }
        /// <summary>
        /// For example, HasTemporary alone gives true and all three false gives false.
        /// PlacementTypesSearchParameters uses this result to decide whether to write each of its
        /// groups.
        /// </summary>
        public bool HasValue => HasContract || HasPermanent || HasTemporary;
        
        #endregion

        #region serialization

        public bool ShouldSerializeHasPermanent() => HasPermanent;

        public bool ShouldSerializeHasContract() => HasContract;

        public bool ShouldSerializeHasTemporary() => HasTemporary;

        public bool ShouldSerialize() => HasValue;

        #endregion

    }
}
