using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic
{
	/// <summary>
	/// Manager class for <see cref="IApplicantCv"/> business objects.
	/// </summary>
	public interface IApplicantCvManager : IBaseBusinessObjectManager<IApplicantCv>, IApplicantCvConvertable
	{
	}
}
