/*
 * Bundles the jobs, company contacts, booking rates and work shifts handled together in one bulk
 * entry, and derives a sorted list of distinct job titles.
 */
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class JobBulkEntryData : IJobBulkEntryData
	{

		public List<IJob> Jobs { get; set; }

		public List<ICompanyContact> Contacts { get; set; }

		public List<IBookingRate> BookingRates { get; set; }

        public List<IWorkShift> WorkShifts { get; set; }

        /// <summary>
        /// Keeps the first spelling seen of each title, comparing case-insensitively in the current
        /// culture, then sorts the result. For example, Nurse, nurse, Clerk gives Clerk, Nurse. A
        /// null Jobs list yields an empty list.
        /// </summary>
        public List<string> GetUniqueJobTitles()
		{
			var list = new List<string>();

			if (Jobs != null)
			{
				foreach (var job in Jobs)
				{
					var found = false;

					foreach (var title in list)
					{
						if (string.Equals(title, job.JobTitle, StringComparison.CurrentCultureIgnoreCase))
						{
							found = true;
							break;
						}
					}

					if (!found)
						list.Add(job.JobTitle);
				}
			}

			list.Sort();

			return list;
		}
	}
}
