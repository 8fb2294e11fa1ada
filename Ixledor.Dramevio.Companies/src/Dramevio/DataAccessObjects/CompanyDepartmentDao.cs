using System.Collections.Generic;
using System.Data;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;


namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Implements the ICompanyDepartmentDao interface to provide data access for Company Department records
    /// </summary>
    public class CompanyDepartmentDao : BaseDataAccessObject<ICompanyDepartmentDto, CompanyDepartmentDto>, ICompanyDepartmentDao
    {
        /// <summary>
        /// Create a new instance of the CompanyDepartmentDao
        /// </summary>
        /// <param name="dataProxy"></param>
        public CompanyDepartmentDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #region ICompanyDepartmentDao Members

        /// <summary>
        /// Returns the department with the specified Company Department record id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ICompanyDepartmentSelectDto SelectFirst(int id)
        {
            // SelectFirst and Select call the same procedure and differ only in which parameter
            // they send. Passing "Id" here returns at most the first matching row.
            IList<IDataParameter> parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", id));

            // The parameter names must match the stored procedure's parameter names, because
            // values are bound by name.
            return ExecuteFirst<ICompanyDepartmentSelectDto, CompanyDepartmentSelectDto>("ip_CompanyDepartmentSelect", parameters);
        }

        /// <summary>
        /// Returns all active company departments for a given company id which have Company Department details.
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public ICollection<ICompanyDepartmentSelectDto> Select(int companyId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // Filtering by company sends "CompanyId" and no "Id", so the procedure returns every
            // matching department of that company rather than a single record.
            parameters.Add(new DataParameter("CompanyId", companyId));

            return Execute<ICompanyDepartmentSelectDto, CompanyDepartmentSelectDto>("ip_CompanyDepartmentSelect", parameters);
        }

        /// <summary>
        /// Sets the parent department of the specified Company Department record.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public bool UpdateParent(int id, int modifiedUserId, int? parentId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", id));
            parameters.Add(new DataParameter("ModifiedUserId", modifiedUserId));
            // A null parentId is passed through as-is, so the same call both sets and clears a
            // department's parent.
            parameters.Add(new DataParameter("ParentCompanyDepartmentId", parentId));

            // Returns the ExecuteNonQuery result as-is. No row count is checked here.
            return (ExecuteNonQuery("ip_CompanyDepartmentParentUpdate", parameters));
        }

        #endregion

        #region IDataAccessObject Members

        /// <summary>
        /// Inserts the specified DepartmentRecord to the database.
        /// </summary>
        /// <param name="dto">CompanyDepartment to be inserted.</param>
        /// <returns>True if CompanyDepartment is inserted.</returns>
        public override bool Insert(ICompanyDepartmentDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // Insert sends CreatedUserId and no Id, while Update sends Id and ModifiedUserId. Both
            // must send the same set of department fields, or one path silently drops a column.
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameters.Add(new DataParameter("CompanyId", dto.CompanyId));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("CostCentreId", dto.CostCentreId));
            parameters.Add(new DataParameter("InvoiceCompanyContactId", dto.InvoiceCompanyContactId));
            parameters.Add(new DataParameter("InvoiceCompanyAddressId", dto.InvoiceCompanyAddressId));
            parameters.Add(new DataParameter("TypeListItemId", dto.TypeListItemId));
            parameters.Add(new DataParameter("CompanyContactId", dto.CompanyContactId));
            parameters.Add(new DataParameter("Notes", dto.Notes));
            parameters.Add(new DataParameter("ParentCompanyDepartmentId", dto.ParentCompanyDepartmentId));

            // The procedure is expected to return the new identity as a scalar. It is written back
            // onto the dto, so the caller's object carries its new Id after the call.
            dto.Id = ExecuteScalar<int>("ip_CompanyDepartmentInsert", parameters);

            // Success is judged only by a positive Id, so a returned 0 or negative value reports
            // failure while leaving that value in dto.Id.
            return (dto.Id > 0);
        }

        /// <summary>
        /// Updates the specified CompanyDepartment to the database.
        /// </summary>
        /// <param name="dto">CompanyDepartment to be updated.</param>
        /// <returns>True if CompanyDepartment is updated.</returns>
        public override bool Update(ICompanyDepartmentDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // Id selects the row to change; the remaining values overwrite the stored ones.
            parameters.Add(new DataParameter("Id", dto.Id));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            parameters.Add(new DataParameter("CompanyId", dto.CompanyId));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("CostCentreId", dto.CostCentreId));
            parameters.Add(new DataParameter("InvoiceCompanyContactId", dto.InvoiceCompanyContactId));
            parameters.Add(new DataParameter("InvoiceCompanyAddressId", dto.InvoiceCompanyAddressId));
            parameters.Add(new DataParameter("TypeListItemId", dto.TypeListItemId));
            parameters.Add(new DataParameter("CompanyContactId", dto.CompanyContactId));
            parameters.Add(new DataParameter("Notes", dto.Notes));
            parameters.Add(new DataParameter("ParentCompanyDepartmentId", dto.ParentCompanyDepartmentId));

            return (ExecuteNonQuery("ip_CompanyDepartmentUpdate", parameters));
        }

        /// <summary>
        /// Deletes the specified CompanyDepartment from the database.
        /// </summary>
        /// <param name="dto">CompanyDepartment to be deleted.</param>
        /// <returns>True if CompanyDepartment is deleted.</returns>
        public override bool Delete(ICompanyDepartmentDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // Only the Id is sent, so the other dto fields play no part in a delete.
            parameters.Add(new DataParameter("Id", dto.Id));

            return (ExecuteNonQuery("ip_CompanyDepartmentDelete", parameters));
        }

        #endregion
    }
}
