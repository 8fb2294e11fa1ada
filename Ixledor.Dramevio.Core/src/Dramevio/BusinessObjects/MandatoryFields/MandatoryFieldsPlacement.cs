/*
 * Holds the placement record's mandatory-field settings as seven data-contract members: six bool
 * flags and one nullable minimum length. Each property has a private backing field. Its setter
 * compares the new value with the stored one and returns early when they are equal; otherwise it
 * stores the value and calls OnChanged from BaseMandatoryFields. No setter reads or adjusts
 * another, so properties can be assigned in any order.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    /// <summary>
    /// Placement settings; setters skip OnChanged when the assigned value equals the current one.
    /// </summary>
    [DataContract]
    public class MandatoryFieldsPlacement : BaseMandatoryFields, IMandatoryFieldsPlacement
    {
        /// <summary>
        /// The DataMember Name fixes the serialized key, so renaming the property keeps the
        /// contract only while this string stays the same.
        /// </summary>
        [DataMember(Name = "IsDepartmentRequired")]
        public bool IsDepartmentRequired
        {
            get { return _isDepartmentRequired; }
            set
            {
                // This is a plain bool comparison. For example, assigning true twice to a fresh
                // instance calls OnChanged once, on the first assignment only.
                if (_isDepartmentRequired == value)
                    return;

                _isDepartmentRequired = value;
                // OnChanged runs after the field is stored, so a handler that reads this property
                // sees the new value.
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentTypeRequired")]
        public bool IsEmploymentTypeRequired
        {
            get { return _isEmploymentTypeRequired; }
            set
            {
                if (_isEmploymentTypeRequired == value)
                    return;

                _isEmploymentTypeRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Null means no minimum; the setter applies no range check, so callers must keep values
        /// meaningful.
        /// </summary>
        [DataMember(Name = "RoleDescriptionMinimumLength")]
        public int? RoleDescriptionMinimumLength
        {
            get { return _roleDescriptionMinimumLength; }
            set
            {
                // This uses lifted int? equality: null to 5 and 5 to null both count as changes,
                // while null to null and 5 to 5 return with no notification.
                if (_roleDescriptionMinimumLength == value)
                    return;

                _roleDescriptionMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsExtensionReasonRequired")]
        public bool IsExtensionReasonRequired
        {
            get { return _isExtensionReasonRequired; }
            set
            {
                if (_isExtensionReasonRequired == value)
                    return;

                _isExtensionReasonRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Contract name matches the job class's member of the same name, but the two are stored
        /// separately per class.
        /// </summary>
        [DataMember(Name = "IsInvoiceContactRequired")]
        public bool IsInvoiceContactRequired
        {
            get { return _isInvoiceContactRequired; }
            set
            {
                // This guard compares only this class's own field, so changing the same-named job
                // setting never suppresses or triggers a notification here.
                if (_isInvoiceContactRequired == value)
                    return;

                _isInvoiceContactRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsInvoiceAddressRequired")]
        public bool IsInvoiceAddressRequired
        {
            get { return _isInvoiceAddressRequired; }
            set
            {
                if (_isInvoiceAddressRequired == value)
                    return;

                _isInvoiceAddressRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsReasonRequired")]
        public bool IsReasonRequired
        {
            get { return _isReasonRequired; }
            set
            {
                if (_isReasonRequired == value)
                    return;

                _isReasonRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Backing fields; only the DataMember properties are serialized.
        /// </summary>
        private bool _isDepartmentRequired;
        private bool _isInvoiceContactRequired;
        private bool _isReasonRequired;
        private bool _isInvoiceAddressRequired;
        private bool _isEmploymentTypeRequired;
        private int? _roleDescriptionMinimumLength;
        /// <summary>
        /// All fields start at false or null, so a new instance requires nothing and sets no role
        /// description minimum until a setter is called.
        /// </summary>
        private bool _isExtensionReasonRequired;
    }
}
