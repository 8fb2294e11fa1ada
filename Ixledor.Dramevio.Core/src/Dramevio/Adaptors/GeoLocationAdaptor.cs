/*
 * Converts geographic location records between select rows, DTOs and business objects, copying
 * postcode, country, place and search fields unchanged. Longitude and Latitude are the only
 * converted fields: the DTOs hold them as nullable double and the business object as nullable
 * decimal, so each read path casts double to decimal and the write path casts back.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.BusinessObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Coordinates are nullable in the DTOs and converted between double and decimal.
    /// </summary>
    public class GeoLocationAdaptor : CommonWorkspaceAdaptor<IGeoLocation, IGeoLocationSelectDto, IGeoLocationDto>
    {
        /// <summary>
        /// The double-to-decimal cast is explicit and throws OverflowException for NaN, infinity or
        /// values outside decimal range; coordinates within ±180 convert without error.
        /// </summary>
        public override IGeoLocation CreateBusinessObject(IGeoLocationSelectDto item)
        {
            // Testing for null first keeps a missing coordinate as null instead of 0, so a
            // location without coordinates is not confused with the point 0,0.
            return new GeoLocation
            {
                Postcode = item.Postcode,
                CountryId = item.CountryId,
                CountryName = item.CountryName,
                PlaceName = item.PlaceName,
                CountyName = item.CountyName,
                CommunityName = item.CommunityName,
                Longitude = item.Longitude != null ? (decimal?)item.Longitude : null,
                Latitude = item.Latitude != null ? (decimal?)item.Latitude : null,
                Accuracy = item.Accuracy,
                IsEncoded = item.IsEncoded,
                SearchContent = item.SearchContent,
                PermId = item.PermId,
                IsoAlpha2 = item.IsoAlpha2
            };

        }

        /// <summary>
        /// Like CreateBusinessObject, this keeps null coordinates as null.
        /// </summary>
        public override IGeoLocation CreateBusinessObjectFromDto(IGeoLocationDto item)
        {
            return new GeoLocation
            {
                Postcode = item.Postcode,
                CountryId = item.CountryId,
                CountryName = item.CountryName,
                PlaceName = item.PlaceName,
                CountyName = item.CountyName,
                CommunityName = item.CommunityName,
                Longitude = item.Longitude != null ? (decimal?)item.Longitude : null,
                Latitude = item.Latitude != null ? (decimal?)item.Latitude : null,
                Accuracy = item.Accuracy,
                IsEncoded = item.IsEncoded,
                SearchContent = item.SearchContent,
                PermId = item.PermId,
                IsoAlpha2 = item.IsoAlpha2
            };

        }

        /// <summary>
        /// Write path: converting decimal to double can round digits beyond about 15 significant
        /// figures, so a coordinate read back may differ in its last places; a null coordinate
        /// stays null.
        /// </summary>
        public override IGeoLocationDto CreateDataTransferObject(IGeoLocation item)
        {
            // The DTO type is written with its full namespace because
            // Ixledor.Dramevio.DataTransferObjects is not imported in this file.
            return new Ixledor.Dramevio.DataTransferObjects.GeoLocationDto
            {
                Postcode = item.Postcode,
                CountryId = item.CountryId,
                CountryName = item.CountryName,
                PlaceName = item.PlaceName,
                CountyName = item.CountyName,
                CommunityName = item.CommunityName,
                Longitude = item.Longitude != null ? (double?)item.Longitude : null,
                Latitude = item.Latitude != null ? (double?)item.Latitude : null,
                Accuracy = item.Accuracy,
                IsEncoded = item.IsEncoded,
                SearchContent = item.SearchContent,
                PermId = item.PermId,
                IsoAlpha2 = item.IsoAlpha2
            };

        }
    }
}
