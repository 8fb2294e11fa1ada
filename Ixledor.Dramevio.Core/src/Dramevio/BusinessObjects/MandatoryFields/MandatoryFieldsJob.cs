/*
 * Stores the job-related mandatory-field rules: three optional minimum lengths, a
 * MandatoryFieldEitherAllOption for the job description group, and several required flags. All are
 * serialized by data contract under their property names. Every setter compares the new value with
 * the stored one and returns early when they match, so the inherited OnChanged runs only for real
 * changes. Before any assignment, the bools are false, the nullable lengths are null and the
 * option holds its enum's default value.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    [DataContract]
    public class MandatoryFieldsJob : BaseMandatoryFields, IMandatoryFieldsJob
    {
        /// <summary>
        /// Null means no minimum is set; the lifted equality below treats null as equal only to
        /// null.
        /// </summary>
        [DataMember(Name = "RecruitmentProcessMinimumLength")]
        public int? RecruitmentProcessMinimumLength
        {
            get { return _recruitmentProcessMinimumLength; }
            set
            {
                // Nullable comparison: null to null, or 5 to 5, returns early with no
                // notification. Null to 5, or 5 to null, stores the value and calls OnChanged.
                if (_recruitmentProcessMinimumLength == value)
                    return;

                _recruitmentProcessMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "JobDescriptionGroupOption")]
        public MandatoryFieldEitherAllOption JobDescriptionGroupOption
        {
            get { return _jobDescriptionGroupOption; }
            set
            {
                // Enum equality compares the underlying values, so reassigning the current option
                // raises nothing.
                if (_jobDescriptionGroupOption == value)
                    return;

                _jobDescriptionGroupOption = value;
                OnChanged();
            }
        }

        [DataMember(Name = "JobDescriptionMinimumLength")]
        public int? JobDescriptionMinimumLength
        {
            get { return _jobDescriptionMinimumLength; }
            set
            {
                if (_jobDescriptionMinimumLength == value)
                    return;

                _jobDescriptionMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsJobDescriptionAttachmentRequired")]
        public bool IsJobDescriptionAttachmentRequired
        {
            get { return _isJobDescriptionAttachmentRequired; }
            set
            {
                // Reassigning the current flag returns here, so OnChanged fires only on a switch
                // from true to false or from false to true.
                if (_isJobDescriptionAttachmentRequired == value)
                    return;

                _isJobDescriptionAttachmentRequired = value;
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

        [DataMember(Name = "IsInvoiceContactRequired")]
        public bool IsInvoiceContactRequired
        {
            get { return _isInvoiceContactRequired; }
            set
            {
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

        [DataMember(Name = "IsFillChanceRequired")]
        public bool IsFillChanceRequired
        {
            get { return _isFillChanceRequired; }
            set
            {
                if (_isFillChanceRequired == value)
                    return;

                _isFillChanceRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ReferenceMinimumLength")]
        public int? ReferenceMinimumLength
        {
            get { return _referenceMinimumLength; }
            set
            {
                // Same nullable guard as the other lengths: setting 10 twice notifies once, and
                // clearing to null notifies only if a value was held.
                if (_referenceMinimumLength == value)
                    return;

                _referenceMinimumLength = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Data contract deserialization sets the properties rather than these fields, so any
        /// loaded value that differs from the default passes through OnChanged.
        /// </summary>
        private bool _isFillChanceRequired;
        private bool _isReasonRequired;
        private int? _referenceMinimumLength;
        private int? _recruitmentProcessMinimumLength;
        private MandatoryFieldEitherAllOption _jobDescriptionGroupOption;
        private int? _jobDescriptionMinimumLength;
        private bool _isJobDescriptionAttachmentRequired;
        private bool _isInvoiceContactRequired;
        private bool _isInvoiceAddressRequired;
    }
}
