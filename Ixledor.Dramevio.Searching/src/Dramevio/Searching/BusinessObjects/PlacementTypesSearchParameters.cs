/*
 * Groups six PlacementTypeSearchParameters, one for each pairing of external or internal with
 * past, current or future placements, together with a PlacementTypeOption that defaults to And.
 * The constructor creates all six groups, so HasValue and the ShouldSerialize methods read them
 * without null checks. Assigning null to a group afterwards makes those calls throw
 * NullReferenceException. Only PlacementTypeOption raises a change notification through the base
 * class, and only a group with at least one flag set is written out.
 */
#region Using Directives

using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using System.Runtime.Serialization;

#endregion

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class PlacementTypesSearchParameters : BaseSearchNotifyParameter, IPlacementTypesSearchParameters
    {
        #region private data members

        /// <summary>
        /// This backing field starts as null, but the constructor sets it to And through the
        /// property, which also raises one change notification during construction.
        /// </summary>
        private SearchValueType? _placementTypeOption;

        #endregion

        #region public constructor

        public PlacementTypesSearchParameters()
        {
            ExternalPast = new PlacementTypeSearchParameters();
            ExternalCurrent = new PlacementTypeSearchParameters();
            ExternalFuture = new PlacementTypeSearchParameters();
            InternalPast = new PlacementTypeSearchParameters();
            InternalCurrent = new PlacementTypeSearchParameters();
            InternalFuture = new PlacementTypeSearchParameters();
            // And is the value ShouldSerializePlacementTypeOption treats as the default and leaves
            // out.
            PlacementTypeOption = SearchValueType.And;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Placement type option, and, or no
        /// </summary>
        [DataMember(Name="PlacementTypeOption")]
        public SearchValueType? PlacementTypeOption
        {
            get => _placementTypeOption;
            set
            {
                _placementTypeOption = value;
                // The notification passes a literal string rather than nameof, so renaming the
                // property requires changing this string by hand.
                OnPropertyChanged("PlacementTypeOption");
            }
        }

        /// <summary>
        /// External Past
        /// </summary>
        [DataMember(Name="ExternalPast")] public PlacementTypeSearchParameters ExternalPast { get; set; }

        /// <summary>
        /// External Current
        /// </summary>
        [DataMember(Name="ExternalCurrent")] public PlacementTypeSearchParameters ExternalCurrent { get; set; }

        /// <summary>
        /// External Future
        /// </summary>
        [DataMember(Name="ExternalFuture")] public PlacementTypeSearchParameters ExternalFuture { get; set; }

        /// <summary>
        /// Internal Past
        /// </summary>
        [DataMember(Name="InternalPast" )] public PlacementTypeSearchParameters InternalPast { get; set; }

        /// <summary>
        /// Internal Current
        /// </summary>
        [DataMember(Name="InternalCurrent")] public PlacementTypeSearchParameters InternalCurrent { get; set; }

        /// <summary>
        /// Internal Future
        /// </summary>
        [DataMember(Name="InternalFuture")] public PlacementTypeSearchParameters InternalFuture { get; set; }

        /// <summary>
        /// The result is true if any of the six groups has a flag set. PlacementTypeOption is not
        /// considered, so changing only the option to Or still gives false.
        /// </summary>
        public bool HasValue => ExternalPast.HasValue || ExternalCurrent.HasValue || ExternalFuture.HasValue || InternalPast.HasValue || InternalCurrent.HasValue || InternalFuture.HasValue;

        #endregion
        
        #region explicit

        /// <summary>
        /// Each setter casts the incoming interface to PlacementTypeSearchParameters. Another
        /// implementation throws InvalidCastException, and null is stored as null, which then
        /// breaks HasValue.
        /// </summary>
        IPlacementTypeSearchParameters IPlacementTypesSearchParameters.ExternalPast
        {
            get => ExternalPast;
            set => ExternalPast = (PlacementTypeSearchParameters)value;
        }

        IPlacementTypeSearchParameters IPlacementTypesSearchParameters.ExternalCurrent
        {
            get => ExternalCurrent;
            set => ExternalCurrent = (PlacementTypeSearchParameters)value;
        }

        IPlacementTypeSearchParameters IPlacementTypesSearchParameters.ExternalFuture
        {
            get => ExternalFuture;
            set => ExternalFuture = (PlacementTypeSearchParameters)value;
        }

        IPlacementTypeSearchParameters IPlacementTypesSearchParameters.InternalPast
        {
            get => InternalPast;
            set => InternalPast = (PlacementTypeSearchParameters)value;
        }

        IPlacementTypeSearchParameters IPlacementTypesSearchParameters.InternalCurrent
        {
            get => InternalCurrent;
            set => InternalCurrent = (PlacementTypeSearchParameters)value;
        }

        IPlacementTypeSearchParameters IPlacementTypesSearchParameters.InternalFuture
        {
            get => InternalFuture;
            set => InternalFuture = (PlacementTypeSearchParameters)value;
        }

        #endregion
        
        #region serialization

        /// <summary>
        /// The option is omitted only when it equals And. Or is written, and so is null, since null
        /// is not equal to And.
        /// </summary>
        public bool ShouldSerializePlacementTypeOption() => PlacementTypeOption != SearchValueType.And;

        /// <summary>
        /// Each group is written only when at least one of its flags is true, so untouched groups
        /// do not appear in the output.
        /// </summary>
        public bool ShouldSerializeExternalPast() => ExternalPast.HasValue;

        public bool ShouldSerializeExternalCurrent() => ExternalCurrent.HasValue;

        public bool ShouldSerializeExternalFuture() => ExternalFuture.HasValue;

        public bool ShouldSerializeInternalPast() => InternalPast.HasValue;

        public bool ShouldSerializeInternalCurrent() => InternalCurrent.HasValue;

        public bool ShouldSerializeInternalFuture() => InternalFuture.HasValue;

        #endregion
    }
}
