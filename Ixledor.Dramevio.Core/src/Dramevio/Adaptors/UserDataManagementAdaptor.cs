/*
 * Turns a select row of per-user counts into a UserDataRecordCounts object. The counts cover
 * applicant, company, job and placement groups, owned records, leads, appointments, calls, tasks,
 * saved searches, scans and templates. The adaptor works in one direction only: it derives from
 * BaseAdaptor, which takes just a business object type and a select DTO type, and overrides only
 * the select-to-business-object conversion.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
  public class UserDataManagementAdaptor : Ixledor.Common.Adaptors.BaseAdaptor<IUserDataRecordCounts, IUserDataManagementSelectDto>
  {
    #region Methods
    public override IUserDataRecordCounts CreateBusinessObject(IUserDataManagementSelectDto item)
    {
      // Every count is copied unchanged, and nothing is summed or checked. The item must be
      // non-null, because there is no guard.
      return new UserDataRecordCounts
      {
        // CreateBusinessObject: convert from SelectDto to BO
        ApplicantGroupCount = item.ApplicantGroupCount,
        CompanyGroupCount = item.CompanyGroupCount,
        CompanyContactGroupCount = item.CompanyContactGroupCount,
        JobGroupCount = item.JobGroupCount,
        PlacementGroupCount = item.PlacementGroupCount,
        LeadCount = item.LeadCount,
        AppointmentCount = item.AppointmentCount,
        ScheduledCallCount = item.ScheduledCallCount,
        ApplicantFaoCount = item.ApplicantFaoCount,
        ApplicantOwnerCount = item.ApplicantOwnerCount,
        CompanyOwnerCount = item.CompanyOwnerCount,
        ContactOwnerCount = item.ContactOwnerCount,
        JobOwnerCount = item.JobOwnerCount,
        PlacementOwnerCount = item.PlacementOwnerCount,
        TaskCount = item.TaskCount,
        ReferenceFollowUpCount = item.ReferenceFollowUpCount,
        SavedSearchCount = item.SavedSearchCount,
        ApplicantScanCount = item.ApplicantScanCount,
        EmailTemplateCount = item.EmailTemplateCount,
        LetterTemplateCount = item.LetterTemplateCount,
        JobDescriptionTemplateCount = item.JobDescriptionTemplateCount,
      };
    }
    #endregion
  }
}
