/*
 * Reads applicant file rows through the ip_ApplicantFileSelect stored procedure. Both methods call
 * the same procedure with ApplicantId and FileType parameters. Select returns every matching row
 * and passes the caller's values through, nulls included. SelectProfile fixes the file type and
 * keeps only the first row.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class ApplicantFileDao : BaseDataAccessObject<IApplicantFileDto, ApplicantFileDto>, IApplicantFileDao
	{
		public ApplicantFileDao(IDataProxy dataProxy)
			: base(dataProxy)
		{
		}
		public ICollection<IApplicantFileSelectDto> Select(int? applicantId, byte? fileType)
		{
			var parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("ApplicantId", applicantId, ParameterDirection.Input));
			// A null applicantId or fileType is sent as a parameter value, not left out of the
			// list.
			parameters.Add(new DataParameter("FileType", fileType, ParameterDirection.Input));

			return Execute<IApplicantFileSelectDto, ApplicantFileSelectDto>("ip_ApplicantFileSelect", parameters, CommandType.StoredProcedure);
		}

		public IApplicantFileSelectDto SelectProfile(int? applicantId)
		{
			var parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("ApplicantId", applicantId, ParameterDirection.Input));
			// The type is fixed at 2 and cast to byte to match the byte? parameter in Select.
			// ExecuteFirst then returns just the first row.
			parameters.Add(new DataParameter("FileType", (byte)2, ParameterDirection.Input));

			return ExecuteFirst<IApplicantFileSelectDto, ApplicantFileSelectDto>("ip_ApplicantFileSelect", parameters, CommandType.StoredProcedure);
		}
	}
}
