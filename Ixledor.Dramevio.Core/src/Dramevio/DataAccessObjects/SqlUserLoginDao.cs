/*
 * Manages database logins and users, passwords and login names through named procedures, deriving
 * from a non-generic SQL base. Every write method sends named parameters through
 * ExecuteScalar<int> and turns the result into a bool by testing for a value above zero. For
 * example, a result of 1 gives true, while 0 or a negative value gives false. The one query takes
 * no parameters.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>
	/// The non-generic base means there is no DTO pair and no Insert, Update or Delete override to
	/// supply.
	/// </summary>
	public class SqlUserLoginDao : BaseSqlDataAccessObject, ISqlUserLoginDao
	{
		#region Constructors

		public SqlUserLoginDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		#endregion

		#region Select

		public ICollection<ISqlUserLoginSelectDto> Select()
		{
			// Called with no parameter list at all, so the procedure receives no arguments.
			return Execute<ISqlUserLoginSelectDto, SqlUserLoginSelectDto>("ap_SqlUserLoginSelect");
		}

		#endregion

		#region Custom Select Methods

		public bool CreateLogin(string loginName, string password)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("LoginName", loginName),
				new DataParameter("Password", password)
			};

			// Only a positive scalar counts as success. A zero or negative result yields false
			// rather than an exception.
			return (ExecuteScalar<int>("ap_SqlLoginInsert", parameters) > 0);
		}

		public bool CreateUser(string userName)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserName", userName)
			};

			return (ExecuteScalar<int>("ap_SqlUserInsert", parameters) > 0);
		}

		public bool DropUser(string userName, bool includeDropLogin)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserName", userName),
				new DataParameter("IncludeLogin", includeDropLogin)
			};

			return (ExecuteScalar<int>("ap_SqlUserDelete", parameters) > 0);
		}

		public bool ChangePassword(string userName, string newPassword, string oldPassword = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

			// A null or empty old password sends no OldPassword parameter. Otherwise the same
			// first two parameters are followed by OldPassword.
			if (string.IsNullOrEmpty(oldPassword))
			{
				parameters.Add(new DataParameter("UserName", userName));
				parameters.Add(new DataParameter("Password", newPassword));
			}
			else
			{
				parameters.Add(new DataParameter("UserName", userName));
				parameters.Add(new DataParameter("Password", newPassword));
				parameters.Add(new DataParameter("OldPassword", oldPassword));
			}

			return (ExecuteScalar<int>("ap_SqlPasswordUpdate", parameters) > 0);
		}

		public bool ChangeUserName(int userId, string oldUserName, string newUserName)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", userId),
				new DataParameter("LoginName", oldUserName),
				new DataParameter("NewLoginName", newUserName),
			};


			// oldUserName travels as LoginName and newUserName as NewLoginName, alongside the user
			// id. Success again means a scalar above zero.
			return (ExecuteScalar<int>("ip_LoginUserUpdate", parameters) > 0);
		}

		#endregion
	}
}
