using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.Compliance.DataAccessObjects
{
    /// <summary>
    /// Data access for links between a compliance item and a record in another table, named by
    /// table id and record id. SelectFirst and Select share the ip_ComplianceRecordLinkSelect
    /// procedure.
    /// </summary>
    public class ComplianceRecordLinkDao : BaseDataAccessObject<IComplianceRecordLinkDto, ComplianceRecordLinkDto>, IComplianceRecordLinkDao
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ComplianceRecordLinkDao(IDataProxy dataProxy = null) : base(dataProxy) { }

        /// <summary>
        /// Select First ComplianceRecordLink
        /// </summary>
        /// <param name="id">A specific ComplianceRecordLink ID to select.</param>
        /// <returns></returns>
        public IComplianceRecordLinkSelectDto SelectFirst(int id)
        {
			//create the parameter list if any
			IList<IDataParameter> parameterList = new List<IDataParameter>
			{
                new DataParameter("Id",
								  id)
			};

			//get the record
			return ExecuteFirst<IComplianceRecordLinkSelectDto, ComplianceRecordLinkSelectDto>("ip_ComplianceRecordLinkSelect",
			                                                                                  parameterList);
        }

        /// <summary>
        /// Select ComplianceRecordLink
        /// </summary>
        /// <param name="id">A specific ComplianceRecordLink ID to select. Null to ignore this filter.</param>
        /// <param name="complianceItemId">Required ComplianceItemId. Instructs the procedure to return only ComplianceRecordLinks existing for the selected ComplianceItem.</param>
        /// <param name="tableId">Required TableId. Instructs the procedure to return only ComplianceRecordLinks existing for the selected Table.</param>
        /// <param name="recordId">Required RecordId. Instructs the procedure to return only ComplianceRecordLinks existing for the selected Record.</param>
        /// <returns></returns>
        public ICollection<IComplianceRecordLinkSelectDto> Select(int? id, int? complianceItemId, int? tableId, int? recordId)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter("Id",
                                  id),
                new DataParameter("ComplianceItemId",
                                  complianceItemId),
                new DataParameter("TableId",
                                  tableId),
                new DataParameter("RecordId",
                                  recordId)
            };

			//get the record list
			return Execute<IComplianceRecordLinkSelectDto, ComplianceRecordLinkSelectDto>("ip_ComplianceRecordLinkSelect",
			                                                                                  parameterList);
		}

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IComplianceRecordLinkDto dto)
		{
			//create the parameter list if any
			IList<IDataParameter> parameterList = new List<IDataParameter>
			{
				new DataParameter(nameof(dto.CreatedUserId),
								  dto.CreatedUserId),
                new DataParameter(nameof(dto.ComplianceItemId),
                                  dto.ComplianceItemId),
                new DataParameter(nameof(dto.TableId),
                                  dto.TableId),
                new DataParameter(nameof(dto.RecordId),
                                  dto.RecordId)
            };

			//insert and get the new id
			dto.Id = ExecuteScalar<int>("ip_ComplianceRecordLinkInsert",
			                                                              parameterList);

            // The new id is written back onto the dto before returning, so callers can read it
            // afterwards. A result of zero or less counts as failure, and the dto then keeps that
            // value as its Id.
            return dto.Id > 0;
		}

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IComplianceRecordLinkDto dto)
		{
			//create the parameter list if any
			IList<IDataParameter> parameterList = new List<IDataParameter>
			{
				new DataParameter(nameof(dto.Id),
								  dto.Id),
				new DataParameter(nameof(dto.ModifiedUserId),
								  dto.ModifiedUserId),
                new DataParameter(nameof(dto.ComplianceItemId),
                                  dto.ComplianceItemId),
                new DataParameter(nameof(dto.TableId),
                                  dto.TableId),
                new DataParameter(nameof(dto.RecordId),
                                  dto.RecordId)
            };

			//exec
			return ExecuteNonQuery("ip_ComplianceRecordLinkUpdate",
			                                       parameterList);
		}

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(IComplianceRecordLinkDto dto)
		{
			//create the parameter list if any
			IList<IDataParameter> parameterList = new List<IDataParameter>
			{
				new DataParameter(nameof(dto.Id),
								  dto.Id)
			};

			//exec
			return ExecuteNonQuery("ip_ComplianceRecordLinkDelete",
			                        parameterList);
		}
	}
}
