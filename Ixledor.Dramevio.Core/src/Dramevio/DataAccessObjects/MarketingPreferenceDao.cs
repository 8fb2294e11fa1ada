/*
 * Maps marketing preference records to the database through named routines. Each method builds a
 * list of named parameters, either from its arguments or from the DTO, and passes it with a
 * routine name to one of the Execute helpers inherited from the base data access class. Reads come
 * back typed as select DTOs. Insert writes the returned key back into the DTO. Update and Delete
 * return the helper's boolean.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access object class MarketingPreference meta table.
    /// </summary>
    public class MarketingPreferenceDao : BaseDataAccessObject<IMarketingPreferenceDto, MarketingPreferenceDto>, IMarketingPreferenceDao
    {
        /// <summary>
        /// The proxy argument defaults to null and is handed unchanged to the base constructor.
        /// </summary>
        public MarketingPreferenceDao(IDataProxy dataProxy = null) : base(dataProxy) { }

        public IMarketingPreferenceSelectDto SelectFirst(int id)
        {
            // SelectFirst sends only Id to the same select routine that Select uses, and types the
            // result as a single select DTO.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id)
            };

            return ExecuteFirst<IMarketingPreferenceSelectDto, MarketingPreferenceSelectDto>("ip_MarketingPreferenceSelect", parameters);
        }

        public ICollection<IMarketingPreferenceSelectDto> Select(int? tableId = null, int? recordId = null)
        {
            // Both filters default to null and are always added, so a call with no arguments sends
            // TableId = null and RecordId = null to the routine.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId)
            };

            return Execute<IMarketingPreferenceSelectDto, MarketingPreferenceSelectDto>("ip_MarketingPreferenceSelect", parameters);
        }

        public override bool Insert(IMarketingPreferenceDto dto)
        {
            // Id is not sent here because it comes back from the routine as the scalar result.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("ApiIntegrationId", dto.ApiIntegrationId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("Preference", dto.Preference),
                new DataParameter("OptionState", dto.OptionState),
                new DataParameter("ExpiryDate", dto.ExpiryDate),
                new DataParameter("ExpiryMonths", dto.ExpiryMonths),
                new DataParameter("Notes", dto.Notes)
            };

            // The result is stored in dto.Id even when it is 0 or less; in that case, for example
            // 0, Insert returns false but dto.Id still holds 0.
            dto.Id = ExecuteScalar<int>("ip_MarketingPreferenceInsert", parameters);
            return dto.Id > 0;
        }

        public override bool Update(IMarketingPreferenceDto dto)
        {
            // TableId, RecordId, Preference and CreatedUserId are not part of this list, so
            // changes to those DTO fields are not passed to the update routine.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("ApiIntegrationId", dto.ApiIntegrationId),
                new DataParameter("OptionState", dto.OptionState),
                new DataParameter("ExpiryDate", dto.ExpiryDate),
                new DataParameter("ExpiryMonths", dto.ExpiryMonths),
                new DataParameter("Notes", dto.Notes)
            };

            return ExecuteNonQuery("ip_MarketingPreferenceUpdate", parameters);
        }

        public override bool Delete(IMarketingPreferenceDto dto)
        {
            // Delete reads Id, TableId and RecordId from the DTO and sends all three.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId)
            };

            return ExecuteNonQuery("ip_MarketingPreferenceDelete", parameters);            
        }
    }
}
