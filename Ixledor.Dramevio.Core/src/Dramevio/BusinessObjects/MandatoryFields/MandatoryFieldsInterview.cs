/*
 * Stores four interview-related required flags, serialized under data contract member names that
 * match the property names. Each setter assigns the value and then calls the inherited OnChanged
 * on every write, including a write of the value already held. Callers therefore get a
 * notification even when nothing changes. All flags start false.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    [DataContract]
    public class MandatoryFieldsInterview : BaseMandatoryFields, IMandatoryFieldsInterview
    {
        [DataMember(Name = "IsApplicantPreparationRequired")]
        public bool IsApplicantPreparationRequired
        {
            get { return _isApplicantPreparationRequired; }
            set
            {
                // No equality check guards this call, unlike in MandatoryFieldsJob, so assigning
                // false to a false flag still triggers OnChanged.
                _isApplicantPreparationRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsContactPreparationRequired")]
        public bool IsContactPreparationRequired
        {
            get { return _isContactPreparationRequired; }
            set
            {
                _isContactPreparationRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsReminderBeforeRequired")]
        public bool IsReminderBeforeRequired
        {
            get { return _isReminderBeforeRequired; }
            set
            {
                _isReminderBeforeRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsReminderAfterRequired")]
        public bool IsReminderAfterRequired
        {
            get { return _isReminderAfterRequired; }
            set
            {
                _isReminderAfterRequired = value;
                OnChanged();
            }
        }

        private bool _isApplicantPreparationRequired;
        private bool _isContactPreparationRequired;
        private bool _isReminderBeforeRequired;
        private bool _isReminderAfterRequired;
    }
}
