/*
 * Extends CommonBusinessObject with a single settable OriginalPath string and implements
 * IApplicantCvPathDetail.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Newtonsoft.Json;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class ApplicantCvPathDetail : CommonBusinessObject, IApplicantCvPathDetail
	{
		public string OriginalPath { get; set; }
	}
}
