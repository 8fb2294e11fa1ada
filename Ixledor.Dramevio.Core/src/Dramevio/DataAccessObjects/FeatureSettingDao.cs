/*
 * Reads and writes feature setting rows by turning DTO fields into named data parameters and
 * handing them, with a command name, to helpers inherited from BaseDataAccessObject. Select
 * returns every matching row as select DTOs. Insert stores a new row and writes the returned key
 * back onto the DTO. Update sends the editable fields keyed by Id.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

    public class FeatureSettingDao : BaseDataAccessObject<IFeatureSettingDto, FeatureSettingDto>, IFeatureSettingDao
    {
        /// <summary>
        /// The proxy is optional. Constructing with no argument hands null to the base constructor,
        /// so whatever the base does with a null proxy applies here.
        /// </summary>
        public FeatureSettingDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        public ICollection<IFeatureSettingSelectDto> Select(int? userId)
        {
            // UserId is nullable and is always added, so a null user id is still sent as a
            // parameter rather than left out.
            var sqlParameters = new List<IDataParameter>();
            sqlParameters.Add(new DataParameter("UserId", userId));

            return this.Execute<IFeatureSettingSelectDto, FeatureSettingSelectDto>("ip_ControlSettingSelect", sqlParameters);
        }

        public override bool Insert(IFeatureSettingDto dto)
        {
            var sqlParameters = new List<IDataParameter>();
            sqlParameters.Add(new DataParameter("ControlId", dto.ControlId));
            sqlParameters.Add(new DataParameter("ParentControlId", dto.ParentControlId));
            sqlParameters.Add(new DataParameter("UserId", dto.UserId));
            sqlParameters.Add(new DataParameter("IsAvailable", dto.IsAvailable));
            sqlParameters.Add(new DataParameter("IsAgencyControlled", dto.IsAgencyControlled));
            sqlParameters.Add(new DataParameter("StartDate", dto.StartDate));
            sqlParameters.Add(new DataParameter("EndDate", dto.EndDate));
            sqlParameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));

            // The scalar returned by the insert command becomes the key on the caller's DTO, so
            // the same instance carries its Id into a later Update.
            dto.Id = this.ExecuteScalar<int>("ip_ControlSettingInsert", sqlParameters);

            // True is returned whenever the call above completes, without examining the key that
            // came back.
            return true;
        }

        public override bool Update(IFeatureSettingDto dto)
        {
            var sqlParameters = new List<IDataParameter>();
            // Update identifies the row by Id and records ModifiedUserId, while CreatedUserId is
            // only sent on insert.
            sqlParameters.Add(new DataParameter("Id", dto.Id));
            sqlParameters.Add(new DataParameter("ParentControlId", dto.ParentControlId));
            sqlParameters.Add(new DataParameter("UserId", dto.UserId));
            sqlParameters.Add(new DataParameter("ControlId", dto.ControlId));
            sqlParameters.Add(new DataParameter("IsAvailable", dto.IsAvailable));
            sqlParameters.Add(new DataParameter("IsAgencyControlled", dto.IsAgencyControlled));
            sqlParameters.Add(new DataParameter("StartDate", dto.StartDate));
            sqlParameters.Add(new DataParameter("EndDate", dto.EndDate));
            sqlParameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            return this.ExecuteNonQuery("ip_ControlSettingUpdate", sqlParameters);
        }
    }
}
