/*
 * Holds the location part of a search: a geo-location id with a radius, address and postcode text,
 * a location id and a relocation flag, each paired with a SearchValueType option. The raw
 * properties are bound and serialized. The Search* getters turn them into the values a query uses,
 * and return null, false or Ignore once one of the options is None, so a None option overrides the
 * other criteria. Option setters raise property-change notifications through the base class; the
 * plain auto-properties do not. The ShouldSerialize methods drop members that are left empty or at
 * their constructor defaults.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class SearchGeoLocationParameters : BaseSearchNotifyParameter, ISearchGeoLocationParameters
    {
        /// <summary>
        /// Backing fields for the option properties; the constructor sets them through the
        /// properties, so change notifications already fire during construction.
        /// </summary>
        private SearchValueType _geoLocationOption;
        private SearchLocationCheckType _locationCheckOption;
        private SearchValueType _addressOption;
        private SearchValueType _postCodeOption;
        private SearchValueType _locationOption;

        public SearchGeoLocationParameters()
        {
            // These text holders are created here, and the Lines, Search*, HasValue and
            // HasManyCriteria members dereference Address and PostCode without null checks, so
            // replacing either with null makes those members throw.
            Address = new TextSearchOptionString();
            PostCode = new TextSearchOptionString();
            Location = new TextSearchOptionString();

            // Address and postcode match on prefix by default; Location keeps whatever option
            // TextSearchOptionString starts with.
            Address.Option = SearchTextOption.StartsWith;
            PostCode.Option = SearchTextOption.StartsWith;

            // Any is the starting value of each option, and it is also the value the
            // ShouldSerialize*Option methods leave out.
            GeoLocationOption = SearchValueType.Any;
            AddressOption = SearchValueType.Any;
            PostCodeOption = SearchValueType.Any;
            LocationOption = SearchValueType.Any;

            LocationCheckOption = SearchLocationCheckType.CurrentLocation;
        }

        [DataMember(Name = "GeoLocationId")]
        public int? GeoLocationId { get; set; }


        /// <summary>
        /// Only one of the two radius fields is read at a time; SearchGeoLocationRadius picks it
        /// from the user's distance preference.
        /// </summary>
        [DataMember(Name = "GeoLocationRadiusKilometres")]
        public int? GeoLocationRadiusKilometres { get; set; }

        [DataMember(Name = "GeoLocationRadiusMiles")]
        public int? GeoLocationRadiusMiles { get; set; }

        [DataMember(Name = "GeoLocationPostCode")]
        public string GeoLocationPostCode { get; set; }

        [DataMember(Name = "GeoLocationLocationName")]
        public string GeoLocationLocationName { get; set; }

        [DataMember(Name = "CenterLongitude")]
        public decimal? CenterLongitude { get; set; }

        [DataMember(Name = "CenterLatitude")]
        public decimal? CenterLatitude { get; set; }


        [DataMember(Name = "LocationId")]
        public int? LocationId { get; set; }

        [DataMember(Name = "Address")]
        public TextSearchOptionString Address { get; set; }

        [DataMember(Name = "PostCode")]
        public TextSearchOptionString PostCode { get; set; }


        [DataMember(Name = "GeoLocationOption")]
        public SearchValueType GeoLocationOption
        {
            get { return _geoLocationOption; }
            set
            {
                _geoLocationOption = value;
                OnPropertyChanged("GeoLocationOption");
            }
        }

        [DataMember(Name = "AddressOption")]
        public SearchValueType AddressOption
        {
            get { return _addressOption; }
            set
            {
                _addressOption = value;
                OnPropertyChanged("AddressOption");
            }
        }

        [DataMember(Name = "PostCodeOption")]
        public SearchValueType PostCodeOption
        {
            get { return _postCodeOption; }
            set
            {
                _postCodeOption = value;
                OnPropertyChanged("PostCodeOption");
            }
        }

        [DataMember(Name = "LocationOption")]
        public SearchValueType LocationOption
        {
            get { return _locationOption; }
            set
            {
                _locationOption = value; 
                OnPropertyChanged("LocationOption");
            }
        }

        [DataMember(Name = "LocationCheckOption")]
        public SearchLocationCheckType LocationCheckOption
        {
            get { return _locationCheckOption; }
            set
            {
                _locationCheckOption = value;
                OnPropertyChanged("LocationCheckOption");
            }
        }


        [DataMember(Name = "IncludeThoseWillingToRelocate")]
        public bool IncludeThoseWillingToRelocate { get; set; }

        [DataMember(Name = "Location")]
        public TextSearchOptionString Location { get; set; }

        /// <summary>
        /// Exposes the address entry text under its own name so bindings get a change notification
        /// for it; the setter writes straight into Address, which must not be null.
        /// </summary>
        public string AddressLines
        {
            get { return Address.EntryText; }
            set
            {
                Address.EntryText = value;
                OnPropertyChanged("AddressLines");
            }
        }

        /// <summary>
        /// Same wrapper as AddressLines, over the postcode entry text.
        /// </summary>
        public string PostCodeLines
        {
            get { return PostCode.EntryText; }
            set
            {
                PostCode.EntryText = value;
                OnPropertyChanged("PostCodeLines");
            }
        }



        public string SearchPostCodeString
        {
            get
            {
                // A None on any of the four options blanks every value getter below except
                // SearchLocationId, which checks only LocationOption.
                if (GeoLocationOption == SearchValueType.None ||
                    PostCodeOption == SearchValueType.None ||
                    AddressOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return null;


                // Unlike the address string, the postcode search string goes through
                // SearchHelper.GetSearchPostcode rather than being returned as typed.
                return SearchHelper.GetSearchPostcode(PostCode.SearchString);
            }
        }

        public string SearchAddressString
        {
            get
            {
                if (GeoLocationOption == SearchValueType.None ||
                    PostCodeOption == SearchValueType.None ||
                    AddressOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return null;

                return Address.SearchString;
            }
        }

        public int? SearchGeoLocationId
        {
            get
            {
                if (GeoLocationOption == SearchValueType.None ||
                    PostCodeOption == SearchValueType.None ||
                    AddressOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return null;

                return GeoLocationId;
            }
        }

        public int? SearchGeoLocationRadius
        {
            get
            {
                if (GeoLocationOption == SearchValueType.None ||
                    PostCodeOption == SearchValueType.None ||
                    AddressOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return null;


                // The preference is resolved from the container on every read, so the container
                // must be set up before this getter runs, and the result follows later changes to
                // the setting.
                if (IoC.Resolve<IUserSettingManager>().Preferences.General.DistanceType == DistanceType.Mile)
                {
                    if (GeoLocationRadiusMiles == null)
                        return null;

                    // Both branches give metres: 5 miles becomes 5 * 1609.3435… = 8046.7, which
                    // the cast truncates to 8046, while 5 kilometres becomes 5000. A radius in the
                    // unit that is not selected is ignored.
                    return (int)(GeoLocationRadiusMiles * 1609.343502101153);
                }

                if (GeoLocationRadiusKilometres == null)
                    return null;

                return GeoLocationRadiusKilometres * 1000;
            }
        }


        public SearchValueType SearchGeoLocationOption
        {
            get
            {
                // Only the other three options are checked here, so a None GeoLocationOption falls
                // through to the checks below.
                if (
                    AddressOption == SearchValueType.None ||
                    PostCodeOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return SearchValueType.Ignore;

                // A geo-location counts as given when there is an id or any postcode or address
                // text; GeoLocationPostCode is not consulted. With nothing given, None still
                // passes through and every other option becomes Ignore.
                if (GeoLocationId != null || !string.IsNullOrEmpty(PostCodeLines) || !string.IsNullOrEmpty(AddressLines))
                    return GeoLocationOption;

                return GeoLocationOption == SearchValueType.None ? SearchValueType.None : SearchValueType.Ignore;
            }
        }

        public SearchValueType SearchAddressOption
        {
            get
            {
                // Each Search*Option getter follows one pattern: Ignore if another option is None,
                // its own option if its criterion has a value, otherwise None kept and anything
                // else mapped to Ignore. For example, AddressOption None with the others Any gives
                // SearchAddressOption None and Ignore for the other three.
                if (GeoLocationOption == SearchValueType.None ||
                    PostCodeOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return SearchValueType.Ignore;

                if (Address.HasValue)
                    return AddressOption;

                return AddressOption == SearchValueType.None ? SearchValueType.None : SearchValueType.Ignore;
            }
        }

        public SearchValueType SearchPostCodeOption
        {
            get
            {
                if (AddressOption == SearchValueType.None ||
                    GeoLocationOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return SearchValueType.Ignore;

                if (PostCode.HasValue)
                    return PostCodeOption;

                return PostCodeOption == SearchValueType.None ? SearchValueType.None : SearchValueType.Ignore;
            }
        }



        public SearchValueType SearchLocationOption
{
    get
    {
        if (AddressOption == SearchValueType.None ||
            PostCodeOption == SearchValueType.None ||
            GeoLocationOption == SearchValueType.None)
            return SearchValueType.Ignore;

        // Location counts as given when a location id is set or relocating candidates are
        // included; the Location text is not consulted here.
        if (IncludeThoseWillingToRelocate || LocationId.HasValue)
            return LocationOption;

        return LocationOption == SearchValueType.None ? SearchValueType.None : SearchValueType.Ignore;
    }
}

        public bool SearchIncludeThoseWillingToRelocate
        {
            get
            {
                if (GeoLocationOption == SearchValueType.None ||
                    PostCodeOption == SearchValueType.None ||
                    AddressOption == SearchValueType.None ||
                    LocationOption == SearchValueType.None)
                    return false;

                return IncludeThoseWillingToRelocate;
            }
        }

        public int? SearchLocationId
        {
            get
            {
                // Unlike the other value getters, only LocationOption blanks this one.
                if (LocationOption == SearchValueType.None)
                    return null;

                return LocationId;
            }
        }

        public bool HasValue
        {
            get
            {
                // True when any criterion is filled or any option is None, because a None option
                // is itself a restriction. A null GeoLocationId compares as false under lifted
                // comparison, and so does zero.
                return GeoLocationId > 0 || 
                       !string.IsNullOrEmpty(GeoLocationPostCode) ||
                       GeoLocationOption == SearchValueType.None || 
                       PostCodeOption == SearchValueType.None ||
                       AddressOption == SearchValueType.None || 
                       LocationOption == SearchValueType.None || 
                       Address.HasValue || 
                       PostCode.HasValue || 
                       LocationId.HasValue ;
            }
        }

        public bool HasManyCriteria
        {
            get
            {
                // Counts four criteria: a geo-location id above zero, address, postcode and
                // location id. The relocation flag, GeoLocationPostCode and the options are not
                // counted. For example, GeoLocationId 12 plus postcode text gives 2, so true; a
                // location id alone gives 1, so false.
                int found = 0;

                if (GeoLocationId > 0)
                    found++;

                if (Address.HasValue)
                    found++;

                if (PostCode.HasValue)
                    found++;

                if (LocationId.HasValue)
                    found++;

                return found > 1;
            }
        }

        #region ISearchGeoLocationParameters Members

        /// <summary>
        /// Explicit interface members forward to the public properties, so the class view and the
        /// interface view share one set of values.
        /// </summary>
        int? ISearchGeoLocationParameters.GeoLocationId
        {
            get { return GeoLocationId; }
            set { GeoLocationId = value; }
        }

        int? ISearchGeoLocationParameters.GeoLocationRadiusKilometres
        {
            get { return GeoLocationRadiusKilometres; }
            set { GeoLocationRadiusKilometres = value; }
        }

        int? ISearchGeoLocationParameters.GeoLocationRadiusMiles
        {
            get { return GeoLocationRadiusMiles; }
            set { GeoLocationRadiusMiles = value; }
        }

        ITextSearchOptionString ISearchGeoLocationParameters.Address
        {
            get { return Address; }
            // The cast accepts only a TextSearchOptionString or null; any other
            // ITextSearchOptionString implementation throws InvalidCastException.
            set { Address = (TextSearchOptionString) value; }
        }

        ITextSearchOptionString ISearchGeoLocationParameters.PostCode
        {
            get { return PostCode; }
            set { PostCode = (TextSearchOptionString) value; }
        }

        ITextSearchOptionString ISearchGeoLocationParameters.Location
        {
            get { return Location; }
            set { Location = (TextSearchOptionString) value; }
        }

        #endregion

        #region Serialization
        /// <summary>
        /// Serializers that honour the ShouldSerialize-plus-property-name convention, such as
        /// Json.NET, skip the matching property when these methods return false.
        /// </summary>
        public bool ShouldSerializeLocation()
        {
            return Location != null && Location.HasValue;
        }



        public bool ShouldSerializeGeoLocationId()
        {
            return GeoLocationId.HasValue;
        }

        public bool ShouldSerializeGeoLocationRadius()
        {
            return GeoLocationId.HasValue && GeoLocationRadiusKilometres.HasValue;
        }

        /// <summary>
        /// The geo-location postcode is written only together with a geo-location id; on its own it
        /// is dropped.
        /// </summary>
        public bool ShouldSerializeGeoLocationPostCode()
        {
            return GeoLocationId.HasValue &&  !string.IsNullOrEmpty(GeoLocationPostCode);
        }



        public bool ShouldSerializeLocationId()
        {
            return LocationId.HasValue;
        }


        public bool ShouldSerializeCenterLongitude()
        {
            return CenterLongitude != null;
        }

        public bool ShouldSerializeCenterLatitude()
        {
            return CenterLatitude != null;
        }


        public bool ShouldSerializeAddress()
        {
            return Address != null && Address.HasValue;
        }

        public bool ShouldSerializePostCode()
        {
            return PostCode != null && PostCode.HasValue;
        }

        /// <summary>
        /// The flag is written only when true, because a missing value reads back as false.
        /// </summary>
        public bool ShouldSerializeIncludeThoseWillingToRelocate()
        {
            return IncludeThoseWillingToRelocate;
        }



        /// <summary>
        /// Options are written only when they differ from Any, so for a serializer that runs the
        /// constructor an omitted option reads back as Any.
        /// </summary>
        public bool ShouldSerializeGeoLocationOption()
        {
            return GeoLocationOption != SearchValueType.Any;
        }

        public bool ShouldSerializeAddressOption()
        {
            return AddressOption != SearchValueType.Any;
        }

        public bool ShouldSerializePostCodeOption()
        {
            return PostCodeOption != SearchValueType.Any;
        }

        public bool ShouldSerializeLocationOption()
        {
            return LocationOption != SearchValueType.Any;
        }

        public bool ShouldSerializeLocationCheckOption()
        {
            // CurrentLocation is the constructor default for this option, so it is left out on the
            // same basis.
            return LocationCheckOption != SearchLocationCheckType.CurrentLocation;
        }
        #endregion
    }
}
