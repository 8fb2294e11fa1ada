/*
 * Groups values reported at startup: flags for out-of-date placements and jobs, the latest
 * community post and like times, the server's current time, the last notification time, and a
 * release date with its four version number parts.
 */
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class StartupMetaData : IStartupMetaData
	{
		public bool HasOutOfDatePlacements { get; set; }

		public bool HasOutOfDateJobs { get; set; }

		public DateTime? LatestCommunityPostDateTime { get; set; }

		public DateTime? LatestCommunityPostLikeDateTime { get; set; }

		public DateTime CurrentServerDateTime { get; set; }

		public DateTime? LastNotificationDateTime { get; set; }

		public DateTime? ReleaseDate { get; set; }

		public int LatestReleaseMajor { get; set; }

		public int LatestReleaseMinor { get; set; }

		public int LatestReleaseBuild { get; set; }

		public int LatestReleaseRelease { get; set; }
	}
}
