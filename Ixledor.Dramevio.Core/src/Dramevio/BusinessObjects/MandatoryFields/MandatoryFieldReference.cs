/*
 * Holds seven boolean switches on top of BaseMandatoryFields, each exposed as a data-contract
 * property. Every setter follows the same steps: compare, store, then call the inherited
 * OnChanged, so writing an equal value changes nothing and raises nothing.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    /// <summary>
    /// Only members marked DataMember are part of the contract; the private backing fields are
    /// carried through their properties rather than serialized directly.
    /// </summary>
    [DataContract]
    public class MandatoryFieldReference : BaseMandatoryFields, IMandatoryFieldReference
    {
        /// <summary>
        /// All seven fields start false, since bool fields default to false and no constructor here
        /// sets them.
        /// </summary>
        private bool _attachmentRequiredEndDate;
        private bool _companyFromDatabase;
        private bool _requiresAttachmentOrText;
        private bool _requiresCommunication;
        private bool _requiresCompanyName;
        private bool _requiresEmailAddress;
        private bool _requiresGrade;

        /// <summary>
        /// The explicit Name keeps the serialized key fixed even if the property itself is later
        /// renamed.
        /// </summary>
        [DataMember(Name = "CompanyFromDatabase")]
        public bool CompanyFromDatabase
        {
            get => _companyFromDatabase;
            set
            {
                // Returning early on an equal value keeps OnChanged quiet: setting false twice
                // from the default false notifies nothing.
                if (_companyFromDatabase == value)
                    return;

                _companyFromDatabase = value;
                OnChanged();
            }
        }

        [DataMember(Name = "RequiresCompanyName")]
        public bool RequiresCompanyName
        {
            get => _requiresCompanyName;
            set
            {
                if (_requiresCompanyName == value)
                    return;

                // The field is assigned before OnChanged so that anything reacting to the call
                // reads the new value through the getter.
                _requiresCompanyName = value;
                OnChanged();
            }
        }

        [DataMember(Name = "RequiresGrade")]
        public bool RequiresGrade
        {
            get => _requiresGrade;
            set
            {
                if (_requiresGrade == value)
                    return;
                _requiresGrade = value;
                OnChanged();
            }
        }

        [DataMember(Name = "RequiresEmailAddress")]
        public bool RequiresEmailAddress
        {
            get => _requiresEmailAddress;
            set
            {
                if (_requiresEmailAddress == value)
                    return;
                _requiresEmailAddress = value;
                OnChanged();
            }
        }

        [DataMember(Name = "RequiresCommunication")]
        public bool RequiresCommunication
        {
            get => _requiresCommunication;
            set
            {
                if (_requiresCommunication == value)
                    return;
                _requiresCommunication = value;
                OnChanged();
            }
        }

        [DataMember(Name = "RequiresAttachmentOrText")]
        public bool RequiresAttachmentOrText
        {
            get => _requiresAttachmentOrText;
            set
            {
                if (_requiresAttachmentOrText == value)
                    return;
                _requiresAttachmentOrText = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Despite its name this holds only a true or false flag, not a date.
        /// </summary>
        [DataMember(Name = "AttachmentRequiredEndDate")]
        public bool AttachmentRequiredEndDate
        {
            get => _attachmentRequiredEndDate;
            set
            {
                if (_attachmentRequiredEndDate == value)
                    return;
                _attachmentRequiredEndDate = value;
                OnChanged();
            }
        }
    }
}
