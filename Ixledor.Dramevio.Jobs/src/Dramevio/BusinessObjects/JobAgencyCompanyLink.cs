/*
 * Link record tying a job to an agency company, with an optional contact, a tier level, notes, a
 * link status, and initiation and rejection times. It also carries the company name and submission
 * counts, and inherits the common business-object base.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class JobAgencyCompanyLink : CommonBusinessObject, IJobAgencyCompanyLink
	{
		public int JobId { get; set; }

		public int AgencyCompanyId { get; set; }

		public int? AgencyCompanyContactId { get; set; }

		public int TierLevel { get; set; }

		public string Notes { get; set; }

		public JobAgencyLinkStatus Status { get; set; }

		public DateTime? InitiatedDateTime { get; set; }

		public DateTime? RejectedDateTime { get; set; }

		public string CompanyName { get; set; }

		public int JobSubmissionCount { get; set; }

		public int TierSubmissionCount { get; set; }

		/// <summary>
		/// The DataAdaptor attribute names RecordImageDtoConvertible as the DTO type for this
		/// property.
		/// </summary>
		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
		public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
	}
}
