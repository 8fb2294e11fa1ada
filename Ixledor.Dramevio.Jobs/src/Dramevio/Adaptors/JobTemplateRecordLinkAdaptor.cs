using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>
	/// Maps links between a job template and a record in another table. The table is stored as an
	/// int and read back as DramevioTableId.
	/// </summary>
	public class JobTemplateRecordLinkAdaptor : CommonWorkspaceAdaptor<IJobTemplateRecordLink, IJobTemplateRecordLinkSelectDto, IJobTemplateRecordLinkDto>
	{
		/// <summary>
		/// The enum cast does not check its value. A table id with no matching DramevioTableId
		/// member passes through as a raw number.
		/// </summary>
		public override IJobTemplateRecordLink CreateBusinessObject(IJobTemplateRecordLinkSelectDto item)
		{
			return new JobTemplateRecordLink

			{
				JobTemplateId = item.JobTemplateId,
				LinkedTableId = (DramevioTableId)item.LinkedTableId,
				LinkedRecordId = item.LinkedRecordId
			};
		}

		public override IJobTemplateRecordLink CreateBusinessObjectFromDto(IJobTemplateRecordLinkDto item)
		{
			return new JobTemplateRecordLink
			{
				JobTemplateId = item.JobTemplateId,
				LinkedTableId = (DramevioTableId)item.LinkedTableId,
				LinkedRecordId = item.LinkedRecordId
			};
		}

		/// <summary>
		/// Casting to int keeps every DramevioTableId value unchanged, so a link read back with
		/// CreateBusinessObjectFromDto gets the same table.
		/// </summary>
		public override IJobTemplateRecordLinkDto CreateDataTransferObject(IJobTemplateRecordLink item)
		{
			return new JobTemplateRecordLinkDto
			{
				JobTemplateId = item.JobTemplateId,
				LinkedTableId = (int)item.LinkedTableId,
				LinkedRecordId = item.LinkedRecordId
			};
		}
	}
}
