using Ixledor.Common.Interfaces.Managers;
using Ixledor.Itris.Interfaces.Applicants.BusinessObjects;
using Ixledor.Itris.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Itris.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Itris.Interfaces.Applicants.BusinessLogic
{
	/// <summary>
	/// Manager class for <see cref="IApplicantCv"/> business objects.
	/// </summary>
	public interface IApplicantCvManager : IBaseBusinessObjectManager<IApplicantCv>, IApplicantCvConvertable
	{
	}
}
