/*
 * Lists the outcomes of sending an interview email; some names are aliases that share a number
 * with an earlier member.
 */
namespace Ixledor.Dramevio.Lib.Common
{
    public enum InterviewEmailSendResult
    {
        /// <summary>
        /// Implicit values 0 to 5; Ok is 0 and the default.
        /// </summary>
        Ok,
        ApplicantNoEmail,
        ApplicantInvalidEmail,
        SomeContactInvalidEmail,
        AllContactInvalidEmail,
        NoContactRecipients,
        Good = Ok,
        NoValidPersonEmailAddress = ApplicantNoEmail,
        InvalidPersonEmailAddress = ApplicantInvalidEmail,
        /// <summary>
        /// The value must be explicit: left implicit, it would follow the alias above (2) and
        /// become 3, clashing with SomeContactInvalidEmail.
        /// </summary>
        ContactSelectionRequired = 6,
        NoValidAddresses = 7
    }
}
