/*
 * Maintains the nationality list through named database routines, building a parameter list per
 * call and passing it to the helpers of the base data access class. SelectFirst reads one entry by
 * key, and Select reads without any filter. Insert writes the returned key into the DTO, while
 * Update and Delete return the helper's boolean.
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
    /// Data access object class Nationality meta table.
    /// </summary>
    public class NationalityDao : BaseDataAccessObject<INationalityDto, NationalityDto>, INationalityDao
    {
        /// <summary>
        /// The proxy argument defaults to null and is handed unchanged to the base constructor.
        /// </summary>
        public NationalityDao(IDataProxy dataProxy = null) : base(dataProxy) { }

        /// <summary>
        /// SelectFirst sends only Id to the same select routine that Select calls with no
        /// parameters.
        /// </summary>
        public INationalitySelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id));
            return ExecuteFirst<INationalitySelectDto, NationalitySelectDto>("ip_NationalitySelect", parameters);
        }

        public ICollection<INationalitySelectDto> Select()
        {
            // This call uses the Execute overload that takes only a routine name, so no filter
            // values are sent.
            return Execute<INationalitySelectDto, NationalitySelectDto>("ip_NationalitySelect");
        }

        public override bool Insert(INationalityDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameters.Add(new DataParameter("Name", dto.Name));
            dto.Id = ExecuteScalar<int>("ip_NationalityInsert", parameters);
            // Insert returns true only when the key written into dto.Id is above 0; for a result
            // of 0 it returns false.
            return dto.Id > 0;
        }

        public override bool Update(INationalityDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            // ModifiedDateTime is read from the caller's DTO. This is the only Update in this
            // group that sends a modification time.
            parameters.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime));
            parameters.Add(new DataParameter("Name", dto.Name));
            return ExecuteNonQuery("ip_NationalityUpdate", parameters);
        }

        public override bool Delete(INationalityDto dto)
        {
            // Delete sends only the key.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));
            return ExecuteNonQuery("ip_NationalityDelete", parameters);
        }
    }
}
