/*
 * Holds company-level required-field flags. The constructor also calls the inherited
 * InitialiseAddressAsAnyWithAllChecked, so each new instance starts from that base setup.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    [DataContract]
    public class MandatoryFieldsCompany : BaseMandatoryFields, IMandatoryFieldsCompany
    {
        private bool _isBusinessSizeRequired;
        private bool _isIndustryRequired;
        private bool _isIndustryTypeRequired;

        /// <summary>
        /// A DataContractSerializer creates objects without running constructors, so this call does
        /// not run on that path.
        /// </summary>
        public MandatoryFieldsCompany()
        {
            InitialiseAddressAsAnyWithAllChecked();
        }

        [DataMember(Name = "IsIndustryRequired")]
        public bool IsIndustryRequired
        {
            get => _isIndustryRequired;
            set
            {
                // Equal values return early, so OnChanged fires only on real changes.
                if (_isIndustryRequired == value)
                    return;
                _isIndustryRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The serialized name IsBusinessTypeRequired is backed by _isIndustryTypeRequired, so the
        /// key and the field name differ.
        /// </summary>
        [DataMember(Name = "IsBusinessTypeRequired")]
        public bool IsBusinessTypeRequired
        {
            get => _isIndustryTypeRequired;
            set
            {
                if (_isIndustryTypeRequired == value)
                    return;
                _isIndustryTypeRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Likewise, IsCompanySizeRequired is stored in _isBusinessSizeRequired.
        /// </summary>
        [DataMember(Name = "IsCompanySizeRequired")]
        public bool IsCompanySizeRequired
        {
            get => _isBusinessSizeRequired;
            set
            {
                if (_isBusinessSizeRequired == value)
                    return;
                _isBusinessSizeRequired = value;
                OnChanged();
            }
        }
    }
}
