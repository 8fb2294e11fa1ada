/*
 * Describes one rule of a fixed MandatoryFieldRuleType, with flags for applying on insert and on
 * update and optional lower and upper string bounds; each settable property calls the inherited
 * OnChanged only when its value changes.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Lib.Settings;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    [DataContract]
    public class MandatoryFieldRule : Common.BusinessObjects.BasePropertyChangedObject, IMandatoryFieldRule
    {
        private bool _applyOnInsert;
        private bool _applyOnUpdate;
        private string _lowerValue;
        private string _upperValue;

        /// <summary>
        /// There is no parameterless constructor, so every rule must be created with a type, and
        /// the public API cannot change it afterwards.
        /// </summary>
        public MandatoryFieldRule(MandatoryFieldRuleType ruleType)
        {
            RuleType = ruleType;
        }

        /// <summary>
        /// The private setter still lets a data-contract serializer restore the value.
        /// </summary>
        [DataMember]
        public MandatoryFieldRuleType RuleType { get; private set; }

        [DataMember]
        public bool ApplyOnInsert
        {
            get => _applyOnInsert;
            set
            {
                if (_applyOnInsert == value)
                    return;
                _applyOnInsert = value;
                OnChanged();
            }
        }

        [DataMember]
        public bool ApplyOnUpdate
        {
            get => _applyOnUpdate;
            set
            {
                if (_applyOnUpdate == value)
                    return;
                _applyOnUpdate = value;
                OnChanged();
            }
        }

        [DataMember]
        public string LowerValue
        {
            get => _lowerValue;
            set
            {
                // String == compares contents, so assigning an equal string, or null over null,
                // raises no change.
                if (_lowerValue == value)
                    return;
                _lowerValue = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Nothing here orders LowerValue against UpperValue, and either may be null.
        /// </summary>
        [DataMember]
        public string UpperValue
        {
            get => _upperValue;
            set
            {
                if (_upperValue == value)
                    return;
                _upperValue = value;
                OnChanged();
            }
        }
    }
}
