/*
 * Looks up and stores geographic location rows through the inherited data helpers. Select and
 * SelectFirst share ip_GeoLocationSelect. Select sends all four filters, any of which may be null,
 * and returns a collection, while SelectFirst sends only Id and returns a single DTO. Insert
 * passes postcode, country, place, coordinate and encoding fields and copies the returned key onto
 * the DTO.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.GeoLocations.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects;

    public class GeoLocationDao : BaseDataAccessObject<IGeoLocationDto, GeoLocationDto>, IGeoLocationDao
    {
        public GeoLocationDao(IDataProxy dataProxy) 
            : base(dataProxy)
        {
        }

        public ICollection<IGeoLocationSelectDto> Select(int? id, int? addressId, string postcode, string name)
        {
            // Every filter is added even when null, so unset values reach the command as null
            // parameters rather than being omitted.
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("AddressId", addressId),
                new DataParameter("Postcode", postcode),
                new DataParameter("Name", name)
            };

            return this.Execute<IGeoLocationSelectDto, GeoLocationSelectDto>("ip_GeoLocationSelect", sqlParameters);
        }

        public IGeoLocationSelectDto SelectFirst(int id)
        {
            // SelectFirst takes a non-nullable id, unlike Select, so it always filters by a
            // concrete key.
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id)
            };

            return this.ExecuteFirst<IGeoLocationSelectDto, GeoLocationSelectDto>("ip_GeoLocationSelect", sqlParameters);
        }

        public override bool Insert(IGeoLocationDto dto)
        {
            // Id is not sent, because the key comes back from the insert command instead.
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("Postcode", dto.Postcode),
                new DataParameter("CountryId", dto.CountryId),
                new DataParameter("CountryName", dto.CountryName),
                new DataParameter("PlaceName", dto.PlaceName),
                new DataParameter("CountyName", dto.CountyName),
                new DataParameter("CommunityName", dto.CommunityName),
                new DataParameter("Longitude", dto.Longitude),
                new DataParameter("Latitude", dto.Latitude),
                new DataParameter("Accuracy", dto.Accuracy),
                new DataParameter("IsEncoded", dto.IsEncoded),
                new DataParameter("SearchContent", dto.SearchContent),
                new DataParameter("PermId", dto.PermId),
                new DataParameter("IsoAlpha2", dto.IsoAlpha2)
            };

            dto.Id = this.ExecuteScalar<int>("ip_GeoLocationInsert", sqlParameters);

            // A positive key counts as success. A returned 0 makes Insert report false while
            // dto.Id is still set to 0.
            return (dto.Id > 0);
        }
    }
}
