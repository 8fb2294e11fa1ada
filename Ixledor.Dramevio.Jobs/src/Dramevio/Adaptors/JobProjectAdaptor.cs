using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>Adaptor for JobProject entities</summary>
	public class JobProjectAdaptor : CommonWorkspaceAdaptor<IJobProject, IJobProjectSelectDto, IJobProjectDto>
	{
		/// <summary>Create a DAO object from a dataview object.</summary>
		/// <param name="item"></param>
		/// <returns>The DAO object</returns>
		public override IJobProject CreateBusinessObject(IJobProjectSelectDto item)
		{
			// The same three fields, CompanyId, Name and Description, are copied unchanged on
			// every path, so a project round-trips through all three conversions without loss.
			return new JobProject
				{
					CompanyId = item.CompanyId,
					Name = item.Name,
					Description = item.Description
				};
		}
		/// <summary>Create a business object from a transfer object.</summary>
		/// <param name="item"></param>
		/// <returns>The business object</returns>
		public override IJobProject CreateBusinessObjectFromDto(IJobProjectDto item)
		{
			return new JobProject
				{
					CompanyId = item.CompanyId,
					Name = item.Name,
					Description = item.Description
				};
		}
		/// <summary>Create a transfer object from a business object.</summary>
		/// <param name="item"></param>
		/// <returns>The dao object</returns>
		public override IJobProjectDto CreateDataTransferObject(IJobProject item)
		{
			return new JobProjectDto
				{
					CompanyId = item.CompanyId,
					Name = item.Name,
					Description = item.Description
				};
		}
	}
}
