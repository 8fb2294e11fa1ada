/*
 * Adds contact-level settings to the person base class: a flag for requiring a department and an
 * integer MinimumRecruitsFor. Both notify through the inherited OnChanged only when their value
 * changes.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    [DataContract]
    public class MandatoryFieldsContact : BaseMandatoryFieldPerson, IMandatoryFieldsContact
    {
        private bool _isDepartmentRequired;
        /// <summary>
        /// Starts at 0, and the setter accepts any int, including negatives, with no range check.
        /// </summary>
        private int _minimumRecruitsFor;

        [DataMember(Name = "IsDepartmentRequired")]
        public bool IsDepartmentRequired
        {
            get => _isDepartmentRequired;
            set
            {
                if (_isDepartmentRequired == value)
                    return;

                _isDepartmentRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "MinimumRecruitsFor")]
        public int MinimumRecruitsFor
        {
            get => _minimumRecruitsFor;
            set
            {
                // Integer equality decides whether to notify: setting 3 twice in a row fires
                // OnChanged once.
                if (_minimumRecruitsFor == value)
                    return;
                _minimumRecruitsFor = value;
                OnChanged();
            }
        }
    }
}
