/*
 * Stores four distribution group ids as a data contract. Each setter stores a changed value and
 * then calls OnChanged from BasePropertyChangedObject. The properties share no state and can be
 * set in any order.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{ 
    /// <summary>
    /// Distribution group ids are plain ints, so a value that is never assigned or is missing from
    /// serialized data reads as 0.
    /// </summary>
    [DataContract]
    public class GlobalSettingDistributionGroups : BasePropertyChangedObject, IGlobalSettingDistributionGroups
    {
        private int _profitWarningDistributionGroupId;
        private int _emailToAccountsPermanentDistributionGroupId;
        private int _emailToAccountsContractDistributionGroupId;
        private int _emailToAccountsTemporaryDistributionGroupId;

        /// <summary>
        /// The Name string sets the serialized key, so renaming the C# property keeps stored data
        /// readable, while changing Name means data written under the old key no longer fills this
        /// property.
        /// </summary>
        [DataMember(Name = "ProfitWarningDistributionGroupId")]
        public int ProfitWarningDistributionGroupId
        {
            get { return _profitWarningDistributionGroupId; }
            set
            {
                // An unchanged id returns before OnChanged, so re-saving the same value does not
                // notify bound views.
                if (_profitWarningDistributionGroupId == value) return;
                // The field is assigned before OnChanged, so handlers that read the property see
                // the new id.
                _profitWarningDistributionGroupId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "EmailToAccountsPermanentDistributionGroupId")]
        public int EmailToAccountsPermanentDistributionGroupId
        {
            get { return _emailToAccountsPermanentDistributionGroupId; }
            set
            {
                // On a fresh object, assigning 0 returns here without an event, since the field
                // already holds 0.
                if (_emailToAccountsPermanentDistributionGroupId == value) return;
                _emailToAccountsPermanentDistributionGroupId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "EmailToAccountsContractDistributionGroupId")]
        public int EmailToAccountsContractDistributionGroupId
        {
            get { return _emailToAccountsContractDistributionGroupId; }
            set
            {
                if (_emailToAccountsContractDistributionGroupId == value) return;
                _emailToAccountsContractDistributionGroupId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "EmailToAccountsTemporaryDistributionGroupId")]
        public int EmailToAccountsTemporaryDistributionGroupId
        {
            get { return _emailToAccountsTemporaryDistributionGroupId; }
            set
            {
                // Nothing checks that the four ids differ, so one group id can be stored under
                // several properties.
                if (_emailToAccountsTemporaryDistributionGroupId == value) return;
                _emailToAccountsTemporaryDistributionGroupId = value;
                OnChanged();
            }
        }
    }
}
