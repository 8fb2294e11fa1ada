using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyDepartmentDao : IBaseDataAccessObject<ICompanyDepartmentDto>
    {
        /// <summary>
        /// Returns the department with the specified Company Department record id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ICompanyDepartmentSelectDto SelectFirst(int id);
        /// <summary>
        /// Sets the parent department of the specified Company Department record.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        bool UpdateParent(int id, int modifiedUserId, int? parentId);

        /// <summary>
        /// Returns all active company departments for a given company id which have Company Department details.
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        ICollection<ICompanyDepartmentSelectDto> Select(int companyId);
    }
}
