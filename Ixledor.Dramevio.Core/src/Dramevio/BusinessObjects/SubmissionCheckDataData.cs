/*
 * Collects what a submission check needs about a person: name parts, short-list permission,
 * exclusion counts and list, submission count, message text and status colour. Full name and
 * initials are computed from the first and last names. HasStrictExclusion and AlreadySubmitted are
 * true only when their counts exceed zero, so a lenient exclusion count alone sets neither flag.
 */
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class SubmissionCheckDataData : ISubmissionCheckData
	{
		public int PersonId { get; set; }

		public string Title { get; set; }

		public string FirstName { get; set; }

		public string MiddleName { get; set; }

		public string LastName { get; set; }

		public bool AllowShortList { get; set; }

		public int LenientExclusionCount { get; set; }

		public int StrictExclusionCount { get; set; }

		public int PersonSubmissionLevelCount { get; set; }

		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
		public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

		public RecruitmentExclusionStatus RecruitmentExclusionStatus { get; set; }

		public string FullName { get { return PersonNameHelper.FullName(FirstName, LastName); } }

		public string Initials { get { return PersonNameHelper.Initials(FirstName, LastName); } }

		public bool HasStrictExclusion { get { return StrictExclusionCount > 0; } }

		public bool AlreadySubmitted { get { return PersonSubmissionLevelCount > 0; } }

		public List<IPersonExclusion> PersonExclusions { get; set; }

		public string ExclusionMessageText { get; set; }

		public int? StatusColour { get; set; }
	}
}
