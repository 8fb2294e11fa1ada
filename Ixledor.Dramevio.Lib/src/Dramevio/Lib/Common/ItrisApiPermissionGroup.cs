/*
 * Numbers the groups that API permissions belong to, with zero kept as Undefined so an unset value
 * matches no group.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioApiPermissionGroup
    {
        Undefined = 0,
        ApplicantRegistration = 1,
        JobPosting = 2,
        Daxtra = 3,
        Applicant = 4,
        Company = 5,
        Contact = 6,
        Job = 7,
        ApplicantInbox = 8,
        Placement = 9,
        Core = 10,
        SmartRouting = 11,
        FxLegacy = 12,
        Career = 13,
        Webhook = 14,
        Cv = 15,
        AttachTemplate = 16,
        Sms = 17
    }
}
