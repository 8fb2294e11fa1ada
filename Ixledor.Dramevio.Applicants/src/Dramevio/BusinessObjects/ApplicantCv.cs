/*
 * Adds only a parameterless constructor to CommonBusinessObject, so an IApplicantCv carries just
 * the inherited business-object members.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class ApplicantCv : CommonBusinessObject, IApplicantCv
	{
		public ApplicantCv()
		{
		}
	}
}
