using System.Linq;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>
	/// Adapter for objects that want to use the Ixledor framework
	/// </summary>
	public class JobPostingWebSiteDescriptionLinkAdaptor : CommonWorkspaceAdaptor<IJobPostingWebSiteDescriptionLink, IJobPostingWebSiteDescriptionLinkSelectDto, IJobPostingWebSiteDescriptionLinkDto>
	{
		/// <summary>Create a DAO object from a dataview object.</summary>
		/// <param name="item"></param>
		/// <returns>The DAO object</returns>
		public override IJobPostingWebSiteDescriptionLink CreateBusinessObject(IJobPostingWebSiteDescriptionLinkSelectDto item)
		{
			// Links one posting website to one job description. The same three fields are copied
			// unchanged on every path, so a link round-trips through all three conversions without
			// loss.
			return new JobPostingWebSiteDescriptionLink()
				{
					JobPostingWebSiteId = item.JobPostingWebSiteId,
					JobDescriptionId = item.JobDescriptionId,
					IsActive = item.IsActive
				};
		}
		/// <summary>Create a business object from a transfer object.</summary>
		/// <param name="item"></param>
		/// <returns>The business object</returns>
		public override IJobPostingWebSiteDescriptionLink CreateBusinessObjectFromDto(IJobPostingWebSiteDescriptionLinkDto item)
		{
			return new JobPostingWebSiteDescriptionLink()
				{
					JobPostingWebSiteId = item.JobPostingWebSiteId,
					JobDescriptionId = item.JobDescriptionId,
					IsActive = item.IsActive
				};
		}
		/// <summary>Create a transfer object from a business object.</summary>
		/// <param name="item"></param>
		/// <returns>The dao object</returns>
		public override IJobPostingWebSiteDescriptionLinkDto CreateDataTransferObject(IJobPostingWebSiteDescriptionLink item)
		{
			// IsActive travels with the link, so a link can be turned off without removing the
			// row.
			return new JobPostingWebSiteDescriptionLinkDto()
				{
					JobPostingWebSiteId = item.JobPostingWebSiteId,
					JobDescriptionId = item.JobDescriptionId,
					IsActive = item.IsActive
				};
		}
	}
}
