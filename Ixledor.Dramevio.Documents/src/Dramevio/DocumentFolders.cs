/*
 * Holds twelve fixed folder-name strings, one for each kind of record or placement. Some values
 * differ from their constant names, for example ContactFolder is CLIENT and JobFolder is
 * REQUIREMENT, so match on the value.
 */
namespace Ixledor.Dramevio
{

    /// <summary>
    /// Because these are const, their values are compiled into each caller, so changing one means
    /// the callers must be rebuilt.
    /// </summary>
    public static class DocumentFolders
    {

        public const string ApplicantFolder = "APPLICANT";

        public const string CompanyFolder = "COMPANY";

        public const string ContactFolder = "CLIENT";

        public const string JobFolder = "REQUIREMENT";

        public const string CvSubmissionFolder = "CVS_SENT";

        public const string PermanentPlacementFolder = "PLACEMENT";

        public const string ContractsPlacementsFolder = "CONTRACT";

        public const string TemporaryPlacementFolder = "TEMPS";

        public const string DiaryFolder = "DIARY";

        public const string AgencyFolder = "AGENCY";

        public const string AgencyApplicantFolder = "AGENCY_APPLICANT";

        public const string AgencyContactFolder = "AGENCY_CONTACT";
    }
}
