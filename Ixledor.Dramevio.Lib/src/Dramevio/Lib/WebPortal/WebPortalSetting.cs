/*
 * Merges the applicant (1000 to 1007) and company contact (2000 to 2010, 2020) web portal settings
 * into one enum. Each member has the number of the like-named member of ApplicantWebPortalSetting
 * or CompanyContactWebPortalSetting, so an int cast converts between them.
 */
namespace Ixledor.Dramevio.Lib.WebPortal {
    public enum WebPortalSetting {
        None = 0,
        ApplicantProfile = 1000,
        ApplicantJobs = 1001,
        ApplicantPlacements = 1002,
        ApplicantTimesheets = 1003,
        ApplicantJobApplications = 1004,
        ApplicantCompliance = 1005,
        ApplicantInterviews = 1006,
        ApplicantJobOffers = 1007,
        CompanyContactProfile = 2000,
        CompanyContactCompanyDetail = 2001,
        CompanyContactCompanyAddress = 2002,
        CompanyContactTimesheets = 2003,
        CompanyContactPlacementCompliance = 2004,
        CompanyContactCvSubmissions = 2005,
        CompanyContactJobs = 2006,
        CompanyContactPlacements = 2007,
        CompanyContactInterviews = 2008,
        CompanyContactCanAlsoViewCompanyActivity = 2009,
        CompanyContactCompanyContacts = 2010,
        CompanyContactContractorProfiles = 2020
    }
}
