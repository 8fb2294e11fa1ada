namespace Ixledor.Dramevio.Lib.WebPortal {
    /// <summary>
    /// Identifies the applicant web portal setting that applies to a web portal setting value in the database.
    /// </summary>
    public enum ApplicantWebPortalSetting {
        /// <summary>
        /// Applicant portal settings are in the 1000 block.
        /// </summary>
        None = 0,
        /// <summary>
        /// Values 1000 to 1007 equal the Applicant members of WebPortalSetting, so the two can be
        /// cast one to the other.
        /// </summary>
        Profile = 1000,
        Jobs = 1001,
        Placements = 1002,
        Timesheets = 1003,
        JobApplications = 1004,
        Compliance = 1005,
        Interviews = 1006,
        JobOffers = 1007
    }
}
