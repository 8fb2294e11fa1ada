/*
 * Adds three person-specific rules to the shared mandatory-field settings: a title flag and
 * optional minimum lengths for first and last name. Each setter stores a value only when it
 * differs from the current one and then calls the base OnChanged, so a notification follows only a
 * real change. The DataMember names set the serialized keys.
 */
using System.Runtime.Serialization;

using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields {
    public class BaseMandatoryFieldPerson : BaseMandatoryFields, IBaseMandatoryFieldPerson {
        private bool _isTitleRequired;

        /// <summary>
        /// The setters compare these nullable lengths with lifted equality, where null equals null
        /// but differs from any number, so clearing a set length to null still raises OnChanged.
        /// </summary>
        private int? _firstNameMinimumLength;

        private int? _lastNameMinimumLength;

        [DataMember(Name = "IsTitleRequired")]
        public bool IsTitleRequired {
            get {
                return _isTitleRequired;
            }

            set {
                if(_isTitleRequired == value) {
                    return;
                }

                _isTitleRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "FirstNameMinimumLength")]
        public int? FirstNameMinimumLength {
            get {
                return _firstNameMinimumLength;
            }

            set {
                if(_firstNameMinimumLength == value) {
                    return;
                }

                _firstNameMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "LastNameMinimumLength")]
        public int? LastNameMinimumLength {
            get {
                return _lastNameMinimumLength;
            }

            set {
                if(_lastNameMinimumLength == value) {
                    return;
                }

                _lastNameMinimumLength = value;
                OnChanged();
            }
        }
    }
}
