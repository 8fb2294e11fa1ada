namespace Ixledor.Dramevio.Interfaces.Settings.UserPermissions
{
    public interface IUserPermissionCollection
    {
            IApplicantUserPermissions Applicant { get; }
        ICompanyUserPermissions Company { get; }
        ICompanyContactUserPermissions CompanyContact { get; }
        IDocumentUserPermissions Documents { get; }
        IUserGeneralPermissions General { get; }
        IJobUserPermissions Job { get; }
        IPlacementUserPermissions Placement { get; }
        IManagementUtilityUserPermissions ManagementUtility { get; }
        IComplianceUserPermissions Compliance { get; }
    }
}
