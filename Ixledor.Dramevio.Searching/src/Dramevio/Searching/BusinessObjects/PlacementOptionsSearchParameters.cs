#region Using Directives

using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using System.Runtime.Serialization;

#endregion

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    /// <summary>
    /// Sub-search of placement flags. Each nullable flag is a tri-state: null means not filtered,
    /// while true or false restricts the search. The two plain bools only filter when true.
    /// </summary>
    [DataContract]
    public class PlacementOptionsSearchParameters : IPlacementOptionsSearchParameters
    {
        #region public properties

        /// <summary>
        /// True/Null if rebates
        /// </summary>
        [DataMember(Name="HasRebates")] public bool? HasRebates { get; set; }

        /// <summary>
        /// True/Null if timesheets
        /// </summary>
        [DataMember(Name="HasTimesheets")] public bool? HasTimesheets { get; set; }

        /// <summary>
        /// True/Null if in rebate period
        /// </summary>
        [DataMember(Name="IsWithinRebatePeriod")] public bool? IsWithinRebatePeriod { get; set; }

        /// <summary>
        /// True/Null if in grace period
        /// </summary>
        [DataMember(Name="IsWithinGracePeriod")] public bool? IsWithinGracePeriod { get; set; }

        /// <summary>
        /// True/Null if placements extended; false if showing only non-extended
        /// </summary>
        [DataMember(Name="IsExtended")] public bool? IsExtended { get; set; }

        /// <summary>
        /// True if placement is fixed fee
        /// </summary>
        [DataMember(Name="IsFixedFee")] public bool IsFixedFee { get; set; }

        /// <summary>
        /// True if placement is interval charge
        /// </summary>
        [DataMember(Name="IsIntervalCharge")] public bool IsIntervalCharge { get; set; }

        #endregion

        #region public constructor

        /// <summary>
        /// Every nullable flag starts as null so a fresh instance has no criteria and HasValue is
        /// false.
        /// </summary>
        public PlacementOptionsSearchParameters()
        {
            HasRebates = null;
            HasTimesheets = null;
            IsWithinRebatePeriod = null;
            IsWithinGracePeriod = null;
            IsExtended = null;
        }

        #endregion

        #region public methods

        /// <summary>
        /// True if any values in sub-search are not default
        /// </summary>
        public bool HasValue => HasRebates != null || HasTimesheets != null || IsWithinGracePeriod != null || IsExtended != null ||
                               IsWithinRebatePeriod != null || IsFixedFee || IsIntervalCharge;

        #endregion

        #region serialization

        /// <summary>
        /// The ShouldSerialize methods follow the ShouldSerialize&lt;Property&gt; naming pattern
        /// and write only members that carry a filter. Null flags, and plain bools that are false,
        /// are left out of the output.
        /// </summary>
        public bool ShouldSerializeHasRebates()
        {
            return HasRebates != null;
        }

        public bool ShouldSerializeHasTimesheets()
        {
            return HasTimesheets != null;
        }

        public bool ShouldSerializeIsWithinRebatePeriod()
        {
            return IsWithinRebatePeriod != null;
        }

        public bool ShouldSerializeIsWithinGracePeriod()
        {
            return IsWithinGracePeriod != null;
        }

        public bool ShouldSerializeIsExtended()
        {
            return IsExtended != null;
        }

        /// <summary>
        /// A false IsFixedFee is indistinguishable from unset, so it is omitted.
        /// </summary>
        public bool ShouldSerializeIsFixedFee()
        {
            return IsFixedFee;
        }

        public bool ShouldSerializeIsIntervalCharge()
        {
            return IsIntervalCharge;
        }

        #endregion
    }
}
