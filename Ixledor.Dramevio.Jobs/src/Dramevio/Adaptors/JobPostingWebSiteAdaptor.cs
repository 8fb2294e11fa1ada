using System.Linq;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>
	/// Adapter for objects that want to use the Ixledor framework
	/// </summary>
	public class JobPostingWebSiteAdaptor : CommonWorkspaceAdaptor<IJobPostingWebSite, IJobPostingWebSiteSelectDto, IJobPostingWebSiteDto>
	{
		/// <summary>Create a DAO object from a dataview object.</summary>
		/// <param name="item"></param>
		/// <returns>The DAO object</returns>
		public override IJobPostingWebSite CreateBusinessObject(IJobPostingWebSiteSelectDto item)
		{
			// The select row also carries LanguageName and Code. These are filled only on this
			// path, so objects built from a transfer object leave them at their defaults.
			return new JobPostingWebSite()
				{
					Name = item.Name,
					IsActive = item.IsActive,
					Description = item.Description,
					LanguageId = item.LanguageId,
					LanguageName = item.LanguageName,
					Code = item.Code
				};
		}
		/// <summary>Create a business object from a transfer object.</summary>
		/// <param name="item"></param>
		/// <returns>The business object</returns>
		public override IJobPostingWebSite CreateBusinessObjectFromDto(IJobPostingWebSiteDto item)
		{
			// LanguageName and Code are not part of the transfer object, so they are not set here.
			return new JobPostingWebSite()
				{
					Name = item.Name,
					IsActive = item.IsActive,
					Description = item.Description,
					LanguageId = item.LanguageId
				};
		}
		/// <summary>Create a transfer object from a business object.</summary>
		/// <param name="item"></param>
		/// <returns>The dao object</returns>
		public override IJobPostingWebSiteDto CreateDataTransferObject(IJobPostingWebSite item)
		{

			// Only the editable fields are sent. LanguageName and Code are display values from the
			// select row and are left out.
			return new JobPostingWebSiteDto()
				{
					Name = item.Name,
					IsActive = item.IsActive,
					Description = item.Description,
					LanguageId = item.LanguageId
				};
		}
	}
}
