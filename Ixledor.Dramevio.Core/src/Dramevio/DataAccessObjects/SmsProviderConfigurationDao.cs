/*
 * Reads and writes SMS provider configuration records through named database procedures. Each
 * method packs its arguments or DTO fields into DataParameter values and passes them to an
 * inherited execute helper, with no state kept here. Insert writes the returned key back onto the
 * DTO. Update and Delete return the helper's bool.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using System.Collections.Generic;
using System.Data;
using Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class SmsProviderConfigurationDao : BaseDataAccessObject<ISmsProviderConfigurationDto, SmsProviderConfigurationDto>, ISmsProviderConfigurationDao
	{
		#region Constructors

		public SmsProviderConfigurationDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		#endregion
		#region Select
		/// <summary>
		/// The id is nullable and is forwarded as is, so a null reaches the procedure as the Id
		/// parameter. The number of rows returned is decided there.
		/// </summary>
		public ICollection<ISmsProviderConfigurationSelectDto> Select(int? id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id)
			};

			return Execute<ISmsProviderConfigurationSelectDto, SmsProviderConfigurationSelectDto>("ip_SmsProviderConfigurationSelect", parameters);
		}

		#endregion



		#region BaseDataAccessObject

		public override bool Insert(ISmsProviderConfigurationDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId),
				new DataParameter("SmsProvider", dto.SmsProvider),
				new DataParameter("Name", dto.Name),
				new DataParameter("Configuration", dto.Configuration),
				new DataParameter("IsDefault", dto.IsDefault),
			};

			// The new key from the scalar call overwrites dto.Id. The method then reports true,
			// since any failure would have to surface from the call itself.
			dto.Id= ExecuteScalar<int>("ip_SmsProviderConfigurationInsert", parameters);
			return true;
		}

		/// <summary>
		/// Update carries Insert's columns except CreatedUserId, plus Id, RecordStatus and
		/// ModifiedUserId.
		/// </summary>
		public override bool Update(ISmsProviderConfigurationDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id),
				new DataParameter("RecordStatus", dto.RecordStatus),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId),
				new DataParameter("SmsProvider", dto.SmsProvider),
				new DataParameter("Name", dto.Name),
				new DataParameter("Configuration", dto.Configuration),
				new DataParameter("IsDefault", dto.IsDefault),
			};
			return ExecuteNonQuery("ip_SmsProviderConfigurationUpdate", parameters);
		}

		/// <summary>
		/// Only the Id is sent, so the rest of the DTO is ignored.
		/// </summary>
		public override bool Delete(ISmsProviderConfigurationDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id)
			};

			return ExecuteNonQuery("ip_SmsProviderConfigurationDelete", parameters);
		}

		#endregion
	}
}
