namespace Ixledor.Dramevio.Lib.WebPortal {
    /// <summary>
    /// Identifies the applicant web portal setting that applies to a web portal setting value in the database.
    /// </summary>
    public enum CompanyContactWebPortalSetting {
        /// <summary>
        /// Company contact portal settings are in the 2000 block.
        /// </summary>
        None = 0,
        /// <summary>
        /// Values equal the CompanyContact members of WebPortalSetting, 2000 to 2020.
        /// </summary>
        Profile = 2000,
        CompanyDetail = 2001,
        CompanyAddress = 2002,
        Timesheets = 2003,
        PlacementCompliance = 2004,
        CvSubmissions = 2005,
        Jobs = 2006,
        Placements = 2007,
        Interviews = 2008,
        CanAlsoViewCompanyActivity = 2009,
        CompanyContacts = 2010,
        /// <summary>
        /// ContractorProfiles is 2020, leaving 2011 to 2019 free.
        /// </summary>
        ContractorProfiles = 2020
    }
}
