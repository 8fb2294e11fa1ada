/*
 * Wraps the user stored procedures behind the base data access class. Several read methods reuse
 * ip_UserSelect, each with a different parameter set, to pick rows by id, by user name, by group
 * filters or by current status. Other reads call their own procedures for missing logins, lazy
 * users, unassigned users and basic details. Writes copy DTO fields into named DataParameters.
 * Insert stores the scalar result as the new Id and succeeds when it is positive, while the
 * updates and delete return the base class's non-query result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class UserDao : BaseDataAccessObject<IUserDto, UserDto>, IUserDao
    {
        /// <summary>
        /// The optional proxy, null when omitted, is passed unchanged to the base constructor.
        /// </summary>
        public UserDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// Sends only Id to ip_UserSelect and returns the first mapped row; SelectByUserName calls
        /// the same procedure and differs only in the single parameter it passes.
        /// </summary>
        public IUserSelectDto SelectFirst(int id)
        {
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("Id", id)
            });

            return ExecuteFirst<IUserSelectDto, UserSelectDto>("ip_UserSelect", parameterList, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Reuses ip_UserSelect with a UserName parameter in place of Id; a null userName is still
        /// added as a parameter value.
        /// </summary>
        public IUserSelectDto SelectByUserName(string userName)
        {
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("UserName", userName)
            });

            return ExecuteFirst<IUserSelectDto, UserSelectDto>("ip_UserSelect", parameterList, CommandType.StoredProcedure);
        }
        /// <summary>
        /// All three parameters are sent even at their defaults, so Select() passes UserGroupId
        /// null, IncludeSysData false and AuditSinceDateTime null.
        /// </summary>
        public ICollection<IUserSelectDto> Select(int? userGroupId = null, bool includeSysData = false, DateTime? auditSinceDateTime = null)
        {
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("UserGroupId", userGroupId),
                new DataParameter("IncludeSysData", includeSysData),
                new DataParameter("AuditSinceDateTime", auditSinceDateTime)
            });

            return Execute<IUserSelectDto, UserSelectDto>("ip_UserSelect", parameterList, CommandType.StoredProcedure);
        }
        
        public ICollection<IUserSelectDto> SelectMissingLogins()
        {
            // Passes null in place of a parameter list, so no arguments are supplied to
            // ap_MissingLoginSelect.
            return Execute<IUserSelectDto, UserSelectDto>("ap_MissingLoginSelect", null, CommandType.StoredProcedure);
        }
        
        public ICollection<IUserSelectDto> SelectLazyUsers()
        {
            // Same pattern as SelectMissingLogins: a null parameter list and a stored procedure
            // command type, here for ap_LazyUserSelect.
            return Execute<IUserSelectDto, UserSelectDto>("ap_LazyUserSelect", null, CommandType.StoredProcedure);
        }
        
        public ICollection<IUserSelectDto> SelectCurrentUsers()
        {
            // Sends CurrentOnly as true and nothing else, so none of the filters that Select
            // passes to ip_UserSelect are supplied here.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("CurrentOnly", true)
            });

            return Execute<IUserSelectDto, UserSelectDto>("ip_UserSelect", parameterList, CommandType.StoredProcedure);
        }
        
        public ICollection<IUserSelectDto> SelectUnassignedUsers(byte groupType)
        {
            // groupType is a byte, so callers can pass only values from 0 to 255.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("GroupType", groupType)
            });

            return Execute<IUserSelectDto, UserSelectDto>("ip_UserUnassignedSelect", parameterList, CommandType.StoredProcedure);
        }
        
        /// <summary>
        /// Fetches and returns all details necessary to keep users up-to-date.
        /// </summary>
        public ICollection<IUserSelectDto> SelectBasicUsers()
        {
            // Gives neither parameters nor a command type, relying on the base overload's defaults
            // in the same way as TextTriggerDao.Select.
            return Execute<IUserSelectDto, UserSelectDto>("ip_UserBasicSelect");
        }

        /// <summary>
        /// Updates basic user details: Title, First Name, Middle Name, Last Name, Known As
        /// </summary>
        /// <param name="modifiedUserId">The ID of the user that is being changed.  Must not be null.</param>
        /// <param name="userId"> The ID of the user performing the modification.</param>
        /// <param name="title">Optional</param>
        /// <param name="firstName">Optional</param>
        /// <param name="middleName">Optional</param>
        /// <param name="lastName">Optional</param>
        /// <param name="knownAs">Optional</param>
        public bool UpdateBasicDetails(int modifiedUserId, int userId, string title, string firstName, string middleName, string lastName, string knownAs)
        {
            // Every name part is sent exactly as given, null included; this method does not drop a
            // parameter for an optional value that is left empty.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("ModifiedUserId", userId),
                new DataParameter("UserId", modifiedUserId),
                new DataParameter("Title", title),
                new DataParameter("FirstName", firstName),
                new DataParameter("MiddleName", middleName),
                new DataParameter("LastName", lastName),
                new DataParameter("KnownAs", knownAs)
            });

            return ExecuteNonQuery("ip_UserBasicDetailsUpdate", parameterList, CommandType.StoredProcedure);
        }

        public override bool Insert(IUserDto dto)
        {
            // Insert sends every DTO field except Id, RecordStatus and ModifiedUserId;
            // OverridePassword is passed exactly as the DTO holds it.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("PersonId", dto.PersonId),
                new DataParameter("StartDate", dto.StartDate),
                new DataParameter("EndDate", dto.EndDate),
                new DataParameter("JobTitle", dto.JobTitle),
                new DataParameter("UserName", dto.UserName),
                new DataParameter("CountryId", dto.CountryId),
                new DataParameter("LoginStatus", dto.LoginStatus),
                new DataParameter("LoginStatusDetails", dto.LoginStatusDetails),
                new DataParameter("RecordType", dto.RecordType),
                new DataParameter("HasControlledLogin", dto.HasControlledLogin),
                new DataParameter("BrandUserGroupId", dto.BrandUserGroupId),
                new DataParameter("OverridePassword", dto.OverridePassword),
                new DataParameter("IsOverrideEnabled", dto.IsOverrideEnabled),
                new DataParameter("DivisionUserGroupId", dto.DivisionUserGroupId),
                new DataParameter("DepartmentUserGroupId", dto.DepartmentUserGroupId),
                new DataParameter("Address", dto.Address),
                new DataParameter("PostCode", dto.PostCode),
                new DataParameter("HomeTelephone", dto.HomeTelephone),
                new DataParameter("WorkTelephone", dto.WorkTelephone),
                new DataParameter("WorkExtension", dto.WorkExtension),
                new DataParameter("EmailAddress", dto.EmailAddress),

            });

            // The scalar result becomes dto.Id whatever it is; a returned 0 leaves Id at 0 and the
            // method reports false.
            dto.Id = ExecuteScalar<int>("ip_UserInsert", parameterList, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override bool Update(IUserDto dto)
        {
            // Update sends every field that Insert sends except CreatedUserId, plus Id,
            // RecordStatus and ModifiedUserId. A field added to one list and not the other is
            // written on only one path.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("PersonId", dto.PersonId),
                new DataParameter("StartDate", dto.StartDate),
                new DataParameter("EndDate", dto.EndDate),
                new DataParameter("JobTitle", dto.JobTitle),
                new DataParameter("UserName", dto.UserName),
                new DataParameter("CountryId", dto.CountryId),
                new DataParameter("LoginStatus", dto.LoginStatus),
                new DataParameter("LoginStatusDetails", dto.LoginStatusDetails),
                new DataParameter("RecordType", dto.RecordType),
                new DataParameter("HasControlledLogin", dto.HasControlledLogin),
                new DataParameter("BrandUserGroupId", dto.BrandUserGroupId),
                new DataParameter("OverridePassword", dto.OverridePassword),
                new DataParameter("IsOverrideEnabled", dto.IsOverrideEnabled),
                new DataParameter("DivisionUserGroupId", dto.DivisionUserGroupId),
                new DataParameter("DepartmentUserGroupId", dto.DepartmentUserGroupId),
                new DataParameter("Address", dto.Address),
                new DataParameter("PostCode", dto.PostCode),
                new DataParameter("HomeTelephone", dto.HomeTelephone),
                new DataParameter("WorkTelephone", dto.WorkTelephone),
                new DataParameter("WorkExtension", dto.WorkExtension),
                new DataParameter("EmailAddress", dto.EmailAddress)
            });

            return ExecuteNonQuery("ip_UserUpdate", parameterList, CommandType.StoredProcedure);
        }

        public override bool Delete(IUserDto dto)
        {
            // Only the DTO's Id is sent on delete.
            var parameterList = new List<IDataParameter>(new[]
            {
                new DataParameter("Id", dto.Id)
            });

            return ExecuteNonQuery("ip_UserDelete", parameterList, CommandType.StoredProcedure);
        }
    }
}
