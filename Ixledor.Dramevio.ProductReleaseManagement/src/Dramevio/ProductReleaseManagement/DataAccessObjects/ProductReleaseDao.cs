/*
 * Reads and writes product release rows through stored procedures. Lookups by id and by four-part
 * version number share one private Select that sends all five filter parameters, using null for
 * any not supplied. The version lookup and the upgrade lookup keep only the first row returned, or
 * null when none comes back. Insert and Update send every release field, and Insert copies the
 * returned scalar into the DTO's Id. DeleteProductReleasesOlderThan runs its procedure through the
 * base Execute overload and discards any result.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace Ixledor.Dramevio.ProductReleaseManagement.DataAccessObjects
{
	public class ProductReleaseDao : BaseDataAccessObject<IProductReleaseDto, ProductReleaseDto>, IProductReleaseDao
	{
		#region Constructors

		/// <summary>
		/// The proxy may be omitted and is then passed to the base class as null, alongside a null
		/// second argument.
		/// </summary>
		public ProductReleaseDao(IDataProxy dataProxy = null)
			: base(dataProxy, null)
		{
		}

		#endregion Constructors

		#region IBaseDataAccessObject Members

		public ICollection<IProductReleaseSelectDto> Select(int? id)
		{
            // Only Id is given, so the four version parameters go out as null.
            return Select(id, null, null, null, null);
		}

        public IProductReleaseSelectDto SelectByVersionNumber(int majorVersion, int minorVersion, int releaseNumber, int buildNumber)
		{
            return Select(null, majorVersion, minorVersion, releaseNumber, buildNumber).FirstOrDefault();
		}

        public IProductReleaseSelectDto SelectUpgradeVersion()
        {
            // The upgrade procedure takes no parameters, but an empty list is still passed to the
            // execute helper.
            IList<IDataParameter> paramList = new List<IDataParameter>();

            return Execute<IProductReleaseSelectDto, ProductReleaseSelectDto>("ip_ProductReleaseUpgradeSelect",
                                                                           paramList,
                                                                           CommandType.StoredProcedure,
                                                                           null,
                                                                           null).FirstOrDefault();
        }

        /// <summary>
        /// Returns nothing, so callers cannot tell from this method how many releases, if any, were
        /// removed.
        /// </summary>
        public void DeleteProductReleasesOlderThan(int productReleaseId)
        {
            IList<IDataParameter> paramList = new List<IDataParameter>
            {
                new DataParameter("ProductReleaseId", productReleaseId, ParameterDirection.Input)
            };

            Execute("ip_ProductReleaseDeleteOlderThan", paramList, CommandType.StoredProcedure);
        }

		public override bool Insert(IProductReleaseDto dto)
		{
			// The nullable schedule, installed time and status are passed as they are, null
			// included.
			IList<IDataParameter> paramList = new List<IDataParameter>
			{
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("ReleaseDate", dto.ReleaseDate, ParameterDirection.Input),
                new DataParameter("MinorVersion", dto.MinorVersion, ParameterDirection.Input),
                new DataParameter("MajorVersion", dto.MajorVersion, ParameterDirection.Input),
                new DataParameter("ReleaseNumber", dto.ReleaseNumber, ParameterDirection.Input),
                new DataParameter("BuildNumber", dto.BuildNumber, ParameterDirection.Input),
                new DataParameter("ScheduledInstallDateTimeOffset", dto.ScheduledInstallDateTimeOffset, ParameterDirection.Input),
                new DataParameter("InstalledDateTimeOffset", dto.InstalledDateTimeOffset, ParameterDirection.Input),
                new DataParameter("InstallationStatus", dto.InstallationStatus, ParameterDirection.Input)
			};

			// The scalar from the procedure becomes Id, and a positive Id is reported as success.
			dto.Id = ExecuteScalar<int>("ip_ProductReleaseInsert", paramList, CommandType.StoredProcedure, null);

			return (dto.Id > 0);
		}

		public override bool Update(IProductReleaseDto dto)
		{
			// Sends ModifiedUserId rather than CreatedUserId. The remaining fields match those
			// sent by Insert, plus the Id of the row to change.
			IList<IDataParameter> paramList = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ReleaseDate", dto.ReleaseDate, ParameterDirection.Input),
                new DataParameter("MinorVersion", dto.MinorVersion, ParameterDirection.Input),
                new DataParameter("MajorVersion", dto.MajorVersion, ParameterDirection.Input),
                new DataParameter("ReleaseNumber", dto.ReleaseNumber, ParameterDirection.Input),
                new DataParameter("BuildNumber", dto.BuildNumber, ParameterDirection.Input),
                new DataParameter("ScheduledInstallDateTimeOffset", dto.ScheduledInstallDateTimeOffset, ParameterDirection.Input),
                new DataParameter("InstalledDateTimeOffset", dto.InstalledDateTimeOffset, ParameterDirection.Input),
                new DataParameter("InstallationStatus", dto.InstallationStatus, ParameterDirection.Input)
			};

			return ExecuteNonQuery("ip_ProductReleaseUpdate", paramList, CommandType.StoredProcedure, null);
		}

		public override bool Delete(IProductReleaseDto dto)
		{
			// Only the Id is used; the other DTO fields are ignored.
			IList<IDataParameter> paramList = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input)
			};

			return ExecuteNonQuery("ip_ProductReleaseDelete", paramList, CommandType.StoredProcedure, null);
		}

		#endregion IBaseDataAccessObject Members

		#region Private Methods

        /// <summary>
        /// Every call sends all five parameters in the same order, with null for each filter the
        /// caller left unset, and maps the rows into ProductReleaseSelectDto.
        /// </summary>
        private ICollection<IProductReleaseSelectDto> Select(int? id, int? majorVersion, int? minorVersion, int? releaseNumber, int? buildNumber)
		{
			IList<IDataParameter> paramList = new List<IDataParameter>
			{
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("MajorVersion", majorVersion, ParameterDirection.Input),
                new DataParameter("MinorVersion", minorVersion, ParameterDirection.Input),
                new DataParameter("ReleaseNumber", releaseNumber, ParameterDirection.Input),
                new DataParameter("BuildNumber", buildNumber, ParameterDirection.Input)
			};

			return Execute<IProductReleaseSelectDto, ProductReleaseSelectDto>("ip_ProductReleaseSelect",
																			   paramList,
																			   CommandType.StoredProcedure,
																			   null,
																			   null);
		}

		#endregion Private Methods
	}
}
