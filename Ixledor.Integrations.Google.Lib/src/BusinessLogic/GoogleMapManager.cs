/*
 * Builds self-contained HTML pages that draw places on a Google Maps JavaScript map, either as
 * markers around a centre point or as driving routes between consecutive pairs of places. Callers
 * fill the manager first: the constructors and AddCenterPoint set the centre, AddGeoLocation
 * appends places and widens running latitude and longitude bounds, and SetCenterFromMinMax can
 * then move the centre to the middle of those bounds. GenerateLocationsHtml and
 * GenerateDirectionsHtml read that shared state, render the places as a JavaScript array literal
 * and substitute it, with the script URL, into constant templates through chained string Replace
 * calls. Too few places yield a small error page instead of a map, and OpenLocationsInBrowser
 * writes the locations page to a temporary file and starts it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Integrations.Google.Lib.BusinessObjects;
using Ixledor.Integrations.Google.Lib.Constants;
using Ixledor.Integrations.Google.Lib.Interfaces.BusinessLogic;
using Ixledor.Integrations.Google.Lib.Interfaces.BusinessObjects;

namespace Ixledor.Integrations.Google.Lib.BusinessLogic
{
    /// <summary>
    /// Collects a centre point and a list of places, then fills merge fields in fixed HTML
    /// templates to produce a map page.
    /// </summary>
    public class GoogleMapManager : IGoogleMapManager
    {
        #region Constants

        /// <summary>
        /// Merge field markers use characters that will not appear in normal template text, so each
        /// Replace only hits its own slot.
        /// </summary>
        private const string GoogleMapApiUri = "http://maps.googleapis.com/maps/api/js?key={0}";
        /// <summary>
        /// Formatted into the {0} slot of GoogleMapApiUri each time a page is generated, so it
        /// appears in the script src of every map page.
        /// </summary>
        private const string GoogleMapApiKey = "YOUR_GOOGLE_MAPS_API_KEY";

        /// <summary>
        /// Appears in the script src attribute of both map templates and is replaced with the
        /// formatted API URL.
        /// </summary>
        private const string GoogleMapApiUriMergeFieldKey = "«GOOGLE-API-URL-MERGE-FIELD»";
        /// <summary>
        /// The latitude and longitude markers sit unquoted inside a LatLng call, so their
        /// replacements must be plain numbers written with the invariant culture.
        /// </summary>
        private const string MapCentrePointLatitudeMergeFieldKey = "«CENTRE-POINT-LATITUDE-MERGE-FIELD»";
        private const string MapCentrePointLongitudeMergeFieldKey = "«CENTRE-POINT-LONGITUDE-MERGE-FIELD»";
        /// <summary>
        /// Sits inside a double-quoted title string in the centre marker's options.
        /// </summary>
        private const string MapCentrePointDescriptionMergeFieldKey = "«CENTRE-POINT-DESCRIPTION-MERGE-FIELD»";
        /// <summary>
        /// Placed right after the closing quote of the title with no separator, so whatever
        /// replaces it lands directly inside the Marker options object; a null or empty replacement
        /// leaves title as the last option.
        /// </summary>
        private const string MapCentrePointIconMergeFieldKey = "«CENTRE-POINT-ICON-MERGE-FIELD»";
        /// <summary>
        /// Shared by both map templates, where it sits between [ and ] to form the points array
        /// that GetGeoLocationArray fills.
        /// </summary>
        private const string GeolocationArrayMergeFieldKey = "«GEOLOCATION-ARRAY-MERGE-FIELD»";
        /// <summary>
        /// Only HtmlErrorTemplate contains this marker.
        /// </summary>
        private const string ErrorMessageMergeField = "«ERROR-MESSAGE-MERGE-FIELD»";

        /// <summary>
        /// Markers page: the map opens at zoom 10 on the centre point, then one marker is drawn for
        /// the centre and one for each row of the points array, reading title, latitude, longitude
        /// and icon from indexes 0 to 3. This is the only template with centre merge fields.
        /// </summary>
        private const string HtmlLocationsTemplate =
              "<!DOCTYPE html>\r\n"
            + "<html>\r\n"
            + "  <head>\r\n"
            + "    <meta name=\"viewport\" content=\"initial-scale=1.0, user-scalable=no\" />\r\n"
            + "    <style type=\"text/css\"> html { height: 100% } body { height: 100%; margin: 0; padding: 0 } #map_canvas { height: 100% } </style>\r\n"
            + "    <script type=\"text/javascript\" src=\"" + GoogleMapApiUriMergeFieldKey + "\"></script>\r\n"
            + "    <script type=\"text/javascript\">\r\n"
            + "      function initialise() {\r\n"

            + "        var centreOfMap = new google.maps.LatLng(" + MapCentrePointLatitudeMergeFieldKey + ", " + MapCentrePointLongitudeMergeFieldKey + ");\r\n"
            + "        var mapOptions = { zoom: 10, center: centreOfMap, mapTypeId: google.maps.MapTypeId.ROADMAP, fullscreenControl: false };\r\n"
            + "        var map = new google.maps.Map(document.getElementById(\"map_canvas\"), mapOptions);\r\n"

            + "        var points = \r\n"
            + "[\r\n"
            + GeolocationArrayMergeFieldKey + "\r\n"
            + "];\r\n"

            + "        var marker = new google.maps.Marker({ position: centreOfMap, map: map, title: \"" + MapCentrePointDescriptionMergeFieldKey + "\"" + MapCentrePointIconMergeFieldKey + " });\r\n"

            + "        for (var i = 0; i < points.length; i++) {\r\n"
            + "          var latLng = new google.maps.LatLng(points[i][1], points[i][2]);\r\n"
            + "          var marker = new google.maps.Marker({ position: latLng, map: map, title: points[i][0], icon: points[i][3] });\r\n"
            + "        }\r\n"

            + "      }\r\n"
            + "    </script>\r\n"
            + "  </head>\r\n"
            + "  <body onload=\"initialise()\">\r\n"
            + "    <div id=\"map_canvas\" style=\"width:100%; height:100%\"></div>\r\n"
            + " </body>\r\n"
            + "</html>";

        /// <summary>
        /// Reads the points array two at a time as start and end pairs, so callers must supply an
        /// even count in matching order.
        /// </summary>
        private const string HtmlDirectionsTemplate =
              "<!DOCTYPE html>\r\n"
            + "<html>\r\n"
            + "  <head>\r\n"
            + "    <meta name=\"viewport\" content=\"initial-scale=1.0, user-scalable=no\" />\r\n"
            + "    <style type=\"text/css\"> html { height: 100% } body { height: 100%; margin: 0; padding: 0 } #map_canvas { height: 100% } </style>\r\n"
            + "    <script type=\"text/javascript\" src=\"" + GoogleMapApiUriMergeFieldKey + "\"></script>\r\n"
            + "    <script type=\"text/javascript\">\r\n"

            + "      function initialise() {\r\n"

            + "        var mapOptions = { zoom: 7, mapTypeId: google.maps.MapTypeId.ROADMAP };\r\n"
            + "        var map = new google.maps.Map(document.getElementById(\"map_canvas\"), mapOptions);\r\n"

            + "        var points = \r\n"
            + "[\r\n"
            + GeolocationArrayMergeFieldKey + "\r\n"
            + "];\r\n"
            + "        var directionsService = new google.maps.DirectionsService();\r\n"

            + "        for (var i = 0; i < points.length; i += 2) {\r\n"
            + "          var start = new google.maps.LatLng(points[i][1], points[i][2]);\r\n"
            + "          var startMarker = new google.maps.Marker({ position: start, map: map, title: points[i][0], icon: points[i][3] });\r\n"

            + "          var end = new google.maps.LatLng(points[i + 1][1], points[i + 1][2]);\r\n"
            + "          var endMarker  = new google.maps.Marker({ position: end, map: map, title: points[i + 1][0], icon: points[i + 1][3] });\r\n"

            + "          requestDirections(start, end);\r\n"
            + "        }\r\n"

           + "        function requestDirections(start, end){\r\n"
            + "          directionsService.route({\r\n"
            + "            origin:start, destination: end, travelMode: google.maps.DirectionsTravelMode.DRIVING"
            + "}, function(result){\r\n"
            + "              renderDirections(result);\r\n"
            + "          });\r\n"
            + "        }\r\n"

            + "        function renderDirections(result){\r\n"
            + "          var directionsRenderer = new google.maps.DirectionsRenderer();\r\n"
            + "          directionsRenderer.setMap(map);\r\n"
            + "          directionsRenderer.setOptions( { suppressMarkers: true } );\r\n"
            + "          directionsRenderer.setDirections(result);\r\n"
            + "        }\r\n"

            + "      }\r\n"
            + "    </script>\r\n"
            + "  </head>\r\n"
           + "<body onload=\"initialise()\">\r\n"
            + "  <div id=\"map_canvas\" style=\"width:100%; height:100%\"></div>\r\n"
            + "</body>\r\n"
            + "</html>";

        /// <summary>
        /// The error text becomes the only content between the head tags, and no map script is
        /// included.
        /// </summary>
        private const string HtmlErrorTemplate =
              "<!DOCTYPE html>\r\n"
            + "<html>\r\n"
            + "  <head>\r\n"
            + ErrorMessageMergeField 
            + "  </head>\r\n"
            + "</html>";

        #endregion

        #region Fields + Properties

        /// <summary>
        /// The bounds stay null until the first place is added and are used only by
        /// SetCenterFromMinMax.
        /// </summary>
        private double? _minLatitude;
        /// <summary>
        /// Each bound moves independently, so the four values can come from up to four different
        /// places.
        /// </summary>
        private double? _maxLatitude;
        private double? _minLongitude;
        private double? _maxLongitude;
        
        /// <inheritdoc />
        public string RecordName { get; }

        /// <inheritdoc />
        public IGoogleGeoLocation MapCentrePoint { get; set; }

        /// <inheritdoc />
        public ICollection<IGoogleGeoLocation> GeoLocations { get; }

        /// <inheritdoc />
        public bool HasMultipleRecordTypes { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Main constructor: when both centre coordinates are given, a centre point is created now;
        /// otherwise MapCentrePoint stays null until a later AddCenterPoint or SetCenterFromMinMax
        /// call supplies one.
        /// </summary>
        public GoogleMapManager(double? mapCentrePointLatitude, double? mapCentrePointLongitude, string mapCentrePointDescription, string recordName, string centerIcon = null)
        {
            RecordName = recordName;

            // With all bounds null, the first AddGeoLocation call sets all four values from that
            // one place.
            _minLatitude = null;
            _maxLatitude = null;
            _minLongitude = null;
            _maxLongitude = null;

            // The collection is created after the centre point is set; AddCenterPoint does not
            // touch GeoLocations, so this order is harmless.
            AddCenterPoint(mapCentrePointLatitude, mapCentrePointLongitude, mapCentrePointDescription, centerIcon);
            GeoLocations = new List<IGoogleGeoLocation>();
        }

        /// <summary>
        /// Passes null coordinates, so the chained AddCenterPoint call does nothing; centerIcon is
        /// neither applied nor kept, and a later SetCenterFromMinMax uses the default plot icon.
        /// </summary>
        public GoogleMapManager(string recordName, string centerIcon = null)
            : this(null, null, null, recordName, centerIcon)
        {
            RecordName = recordName;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public void SetCenterFromMinMax(string mapCentrePointDescription)
        {
            // Null bounds make these sums null, so with no places added the centre is left
            // unchanged. Example: latitudes 50 and 52 give a centre latitude of 51.
            double? mapCentrePointLatitude = (_minLatitude + _maxLatitude) / 2;
            // Example: longitudes -2 and 1 give -0.5. This is the midpoint of the bounds, not the
            // mean of all places, so a single far-off place shifts it.
            double? mapCentrePointLongitude =  (_minLongitude + _maxLongitude) / 2;
            // No icon is passed, so each call that has bounds resets the centre icon to
            // MapIconUriConstants.GeoPlotIconUri, replacing any icon given earlier.
            AddCenterPoint(mapCentrePointLatitude, mapCentrePointLongitude, mapCentrePointDescription);
        }

        /// <inheritdoc />
        public void AddCenterPoint(double? mapCentrePointLatitude, double? mapCentrePointLongitude, string mapCentrePointDescription, string centerIcon = null)
        {
            // The centre is only set or updated when both coordinates are present, and a missing
            // icon falls back to the standard plot icon.
            if (mapCentrePointLatitude.HasValue && mapCentrePointLongitude.HasValue)
            {
                if (centerIcon.IsNullOrEmpty())
                {
                    centerIcon = MapIconUriConstants.GeoPlotIconUri;
                }
 
                // An existing centre object is updated in place, not replaced, so other holders of
                // the reference see the new values.
                if (MapCentrePoint == null)
                {
                    MapCentrePoint = new GoogleGeoLocation
                    {
                        Description = mapCentrePointDescription,
                        Latitude = mapCentrePointLatitude.Value,
                        Longitude = mapCentrePointLongitude.Value,
                        MapIconUri = centerIcon
                    };
                }
                else
                {
                    // All four fields are overwritten, including Description when the new one is
                    // null.
                    MapCentrePoint.Description = mapCentrePointDescription;
                    MapCentrePoint.Latitude = mapCentrePointLatitude.Value;
                    MapCentrePoint.Longitude = mapCentrePointLongitude.Value;
                    MapCentrePoint.MapIconUri = centerIcon;
                }
            }
        }

        /// <inheritdoc />
        public void AddCenterPoint(IGoogleGeoLocation googleGeoLocation)
        {
            if (googleGeoLocation == null)
            {
                // A null argument leaves any existing centre unchanged.
                return;
            }
            else
            {
                // The first call keeps the caller's object itself as the centre; later calls copy
                // its fields into that object.
                if (MapCentrePoint == null)
                {
                    // Because the reference is stored, changes the caller later makes to that
                    // object also change the centre, and later AddCenterPoint calls write into the
                    // caller's object.
                    MapCentrePoint = googleGeoLocation;
                }
                else
                {
                    // Unlike the coordinate overload, this one applies no icon fallback, so a null
                    // MapIconUri is copied as it is.
                    MapCentrePoint.Description = googleGeoLocation.Description;
                    MapCentrePoint.Latitude = googleGeoLocation.Latitude;
                    MapCentrePoint.Longitude = googleGeoLocation.Longitude;
                    MapCentrePoint.MapIconUri = googleGeoLocation.MapIconUri;
                }
            }
        }

        /// <inheritdoc />
        public void AddGeoLocation(IGoogleGeoLocation googleGeoLocation)
        {
            // Null places are ignored, leaving both the list and the bounds unchanged.
            if (googleGeoLocation != null)
            {
				// Duplicates are kept and appear as separate rows and markers.
				GeoLocations.Add(googleGeoLocation);
                // Widening the bounds on every add keeps SetCenterFromMinMax in step with the
                // places added so far.
                UpdateMinMaxValues(googleGeoLocation);
            }
        }

        /// <inheritdoc />
        public string GenerateLocationsHtml()
        {
            // An empty list gives an error page and a warning log entry, not an exception.
            if (GeoLocations.Count == 0)
            {
                // GetType().Name gives the runtime class name, so a derived class's name appears
                // in the message.
                string errorMessage = GetType().Name + " : No locations found to plot.";
                Log.Warning(errorMessage);
                return HtmlErrorTemplate.Replace(ErrorMessageMergeField, errorMessage);
            }

            string googleMapApiUri = string.Format(GoogleMapApiUri, GoogleMapApiKey);

            // Coordinates use the invariant culture so decimals are written with a point, which
            // JavaScript needs. If no centre was ever set these replacements are null and the
            // markers are removed, leaving an incomplete LatLng call.
            return HtmlLocationsTemplate
                    .Replace(GoogleMapApiUriMergeFieldKey, googleMapApiUri)
                    .Replace(MapCentrePointLatitudeMergeFieldKey, MapCentrePoint?.Latitude.ToString(CultureInfo.InvariantCulture))
                    .Replace(MapCentrePointLongitudeMergeFieldKey, MapCentrePoint?.Longitude.ToString(CultureInfo.InvariantCulture))
                    .Replace(MapCentrePointDescriptionMergeFieldKey, MapCentrePoint?.GetDisplayText())
                    .Replace(MapCentrePointIconMergeFieldKey, MapCentrePoint?.GetCentreIcon())
                    .Replace(GeolocationArrayMergeFieldKey, GetGeoLocationArray());
        }

        /// <inheritdoc />
        public string GenerateDirectionsHtml()
        {
            // The directions template pairs the points, so an odd count would leave the last start
            // without an end.
            if (GeoLocations.Count == 0 || GeoLocations.Count % 2 != 0)
            {
                // Example: three places fail here because 3 % 2 is 1, while four places give two
                // routes, from place 0 to 1 and from place 2 to 3.
                string errorMessage = GetType().Name + " : Cannot plot directions for zero or an odd number of locations.";
                Log.Warning(errorMessage);
                return HtmlErrorTemplate.Replace(ErrorMessageMergeField, errorMessage);
            }

            string googleMapApiUri = string.Format(GoogleMapApiUri, GoogleMapApiKey);

            // MapCentrePoint is not read here, because this template has no centre fields. In the
            // page, each pair becomes one driving-route request, and its result is drawn by a
            // separate DirectionsRenderer with suppressMarkers set, so only the template's own
            // start and end markers appear.
            return HtmlDirectionsTemplate
                    .Replace(GoogleMapApiUriMergeFieldKey, googleMapApiUri)
                    .Replace(GeolocationArrayMergeFieldKey, GetGeoLocationArray());
        }

        /// <inheritdoc />
        public void OpenLocationsInBrowser()
        {
            // With no places this is the error page, which is still written and opened.
            string locationsHtml = GenerateLocationsHtml();
            // Each call writes a new uniquely named file in the temp folder, and the default
            // program for .html files opens it.
            string tempFileName = Path.GetTempPath() + Guid.NewGuid() + ".html";
            // WriteAllText creates the file, or overwrites one with the same name, and writes
            // UTF-8 by default.
            File.WriteAllText(tempFileName, locationsHtml);
            System.Diagnostics.Process.Start(tempFileName);
        }

        /// <summary>
        /// Each coordinate is compared with its bound separately. The explicit null test is needed
        /// because a lifted comparison against a null bound is false, so without it no place could
        /// ever set a bound. Example: longitudes 3, -1 and 2 leave the minimum at -1 and the
        /// maximum at 3.
        /// </summary>
        private void UpdateMinMaxValues(IGoogleGeoLocation googleGeoLocation)
        {
            if (_minLongitude == null || _minLongitude > googleGeoLocation.Longitude)
            {
                _minLongitude = googleGeoLocation.Longitude;
            }

            if (_maxLongitude == null || _maxLongitude < googleGeoLocation.Longitude)
            {
                _maxLongitude = googleGeoLocation.Longitude;
            }

            if (_minLatitude == null || _minLatitude > googleGeoLocation.Latitude)
            {
                _minLatitude = googleGeoLocation.Latitude;
            }

            if (_maxLatitude == null || _maxLatitude < googleGeoLocation.Latitude)
            {
                _maxLatitude = googleGeoLocation.Latitude;
            }
        }

        /// <summary>
        /// Rows follow the insertion order of GeoLocations, which the directions template relies on
        /// to pair each start with the next place as its end.
        /// </summary>
        private string GetGeoLocationArray()
        {
            StringBuilder stringBuilder = new StringBuilder();

            foreach (IGoogleGeoLocation googleGeoLocation in GeoLocations)
            {
                // Each row is [title, latitude, longitude, icon] with a trailing comma, and the
                // template reads the columns by index 0 to 3.
                stringBuilder.AppendLine(string.Format(CultureInfo.InvariantCulture, "['{0}', {1}, {2}, '{3}'],", googleGeoLocation.GetDisplayText(), googleGeoLocation.Latitude, googleGeoLocation.Longitude, EscapeJavaScriptString(googleGeoLocation.MapIconUri)));
            }

            // With any places the text ends in a comma and a line break; JavaScript accepts a
            // trailing comma in an array literal without adding an element. With no places it is
            // empty, but both generators return the error page before reaching this.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Rewrites a value so it can sit between single quotes in the inline script without ending
        /// the string, and so that &lt;, &gt; and &amp; cannot form a closing script tag or an HTML
        /// entity.
        /// </summary>
        private static string EscapeJavaScriptString(string value)
        {
            // Null and empty both give an empty string, so the icon column becomes ''.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // Capacity starts at the input length, since escaping only makes the output longer.
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    // The backslash must itself be escaped, or it would combine with the following
                    // character to form an escape sequence.
                    case '\\': builder.Append("\\\\"); break;
                    case '"': builder.Append("\\\""); break;
                    // The single quote is the delimiter used by the row format, so it must be
                    // escaped to keep the string from closing early.
                    case '\'': builder.Append("\\'"); break;
                    case '\r': builder.Append("\\r"); break;
                    case '\n': builder.Append("\\n"); break;
                    case '<': builder.Append("\\u003C"); break;
                    case '>': builder.Append("\\u003E"); break;
                    case '&': builder.Append("\\u0026"); break;
                    // U+2028 and U+2029 are line terminators in older JavaScript, so leaving them
                    // raw would break the string literal.
                    case '\u2028': builder.Append("\\u2028"); break;
                    case '\u2029': builder.Append("\\u2029"); break;
                    default:
                        if (c < ' ')
                        {
                            builder.Append("\\u").Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            // All other characters, including non-ASCII ones, are copied
                            // unchanged.
                            builder.Append(c);
                        }
                        break;
                }
            }

            return builder.ToString();
        }
        
        #endregion
    }
}
