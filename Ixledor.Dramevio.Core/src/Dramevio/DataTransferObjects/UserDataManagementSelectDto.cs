/*
 * Carries 21 separate int counts, grouped by name into group counts, lead, appointment and call
 * counts, owner counts, and task, follow-up, search, scan and template counts. Each is
 * non-nullable, so an unset count reads as 0, and nothing here totals them.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserDataManagementSelectDto : CommonDataTransferObject, IUserDataManagementSelectDto
    {
        //Counts

        public int ApplicantGroupCount
        {
            get;
            set;
        }

        /// <summary>
        /// CompanyGroupCount through PlacementGroupCount, together with ApplicantGroupCount above,
        /// form the five group counts.
        /// </summary>
        public int CompanyGroupCount
        {
            get;
            set;
        }

        public int CompanyContactGroupCount
        {
            get;
            set;
        }

        public int JobGroupCount
        {
            get;
            set;
        }

        public int PlacementGroupCount
        {
            get;
            set;
        }

        /// <summary>
        /// LeadCount, AppointmentCount and ScheduledCallCount follow as independent values,
        /// unrelated to the group counts by any code here.
        /// </summary>
        public int LeadCount
        {
            get;
            set;
        }


        public int AppointmentCount
        {
            get;
            set;
        }

        public int ScheduledCallCount
        {
            get;
            set;
        }

        public int ApplicantFaoCount
        {
            get;
            set;
        }

        /// <summary>
        /// The five owner counts from ApplicantOwnerCount to PlacementOwnerCount are stored
        /// separately; a caller wanting an ownership total adds them, so values of 2, 1, 0, 3 and 4
        /// give 10.
        /// </summary>
        public int ApplicantOwnerCount
        {
            get;
            set;
        }

        public int CompanyOwnerCount
        {
            get;
            set;
        }

        public int ContactOwnerCount
        {
            get;
            set;
        }

        public int JobOwnerCount
        {
            get;
            set;
        }

        public int PlacementOwnerCount
        {
            get;
            set;
        }

        public int TaskCount
        {
            get;
            set;
        }

        public int ReferenceFollowUpCount
        {
            get;
            set;
        }

        public int SavedSearchCount
        {
            get;
            set;
        }

        public int ApplicantScanCount
        {
            get;
            set;
        }

        /// <summary>
        /// The three template counts end the list; like the rest, each stays 0 unless set.
        /// </summary>
        public int EmailTemplateCount
        {
            get;
            set;
        }

        public int LetterTemplateCount
        {
            get;
            set;
        }

        public int JobDescriptionTemplateCount
        {
            get;
            set;
        }
    }
}
