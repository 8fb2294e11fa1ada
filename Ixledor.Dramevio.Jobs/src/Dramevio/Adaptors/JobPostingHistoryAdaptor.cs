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
	public class JobPostingHistoryAdaptor : CommonWorkspaceAdaptor<IJobPostingHistory, IJobPostingHistorySelectDto, IJobPostingHistoryDto>
	{
		/// <summary>Create a DAO object from a dataview object.</summary>
		/// <param name="item"></param>
		/// <returns>The DAO object</returns>
		public override IJobPostingHistory CreateBusinessObject(IJobPostingHistorySelectDto item)
		{
			// Only JobId and the provider are mapped. PostingProvider is cast from its stored
			// numeric value straight to the enum, so a number with no matching member is kept as
			// an unnamed enum value.
			return new JobPostingHistory
			{
				JobId = item.JobId,
				PostingProvider = (JobPostingProvider)item.PostingProvider,
			};
		}
		/// <summary>Create a business object from a transfer object.</summary>
		/// <param name="item"></param>
		/// <returns>The business object</returns>
		public override IJobPostingHistory CreateBusinessObjectFromDto(IJobPostingHistoryDto item)
		{
			return new JobPostingHistory
			{
				JobId = item.JobId,
				PostingProvider = (JobPostingProvider)item.PostingProvider,
			};
		}
		/// <summary>Create a transfer object from a business object.</summary>
		/// <param name="item"></param>
		/// <returns>The dao object</returns>
		public override IJobPostingHistoryDto CreateDataTransferObject(IJobPostingHistory item)
		{
			// The provider goes back to its byte form. This matches the cast on read, so a value
			// round-trips unchanged as long as the enum fits in a byte.
			return new JobPostingHistoryDto
			{
				JobId = item.JobId,
				PostingProvider = (byte)item.PostingProvider,
			};
		}
	}
}
