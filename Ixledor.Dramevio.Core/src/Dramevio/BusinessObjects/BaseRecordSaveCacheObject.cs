/*
 * Base for objects that carry records through a save, collecting error messages and the master
 * record id. Derived classes react through two overridable hooks: OnMasterRecordIdAssigned runs on
 * each MasterRecordId assignment, and OnItemSaved runs when UpdateBusinessObjectAsCompleted
 * removes a saved item from a pending list.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public abstract class BaseRecordSaveCacheObject : IBaseRecordSaveCacheObject
    {
        #region Constructor

        protected BaseRecordSaveCacheObject(bool isCloudConnection)
        {
            IsCloudConnection = isCloudConnection;
        }

        #endregion

        public string SaveFilePath { get; set; }

        public bool IsCloudConnection { get; set; }

        /// <summary>
        /// The setter calls the hook on every assignment, including one that repeats the current
        /// value.
        /// </summary>
        [DataMember(Name = "MasterRecordId")]
        public int MasterRecordId
        {
            get => _masterRecordId;

            set
            {
                _masterRecordId = value;
                OnMasterRecordIdAssigned(_masterRecordId);
            }
        }
        private int _masterRecordId;

        [DataMember(Name = "ErrorList")]
        public List<string> ErrorList { get; set; }

        /// <summary>
        /// A null list makes the comparison false, so HasErrors is false and ErrorCount is 0 until
        /// the first error.
        /// </summary>
        public bool HasErrors => ErrorList?.Count > 0;

        public int ErrorCount => ErrorList?.Count ?? 0;

        #region Protected methods

        /// <summary>
        /// Finds the first item whose Id equals id and calls OnItemSaved before removing it, so the
        /// hook still sees the item in the list. With ids [3, 7], id 7 and newId 40, the hook gets
        /// item 7 and 40, and the list becomes [3]. No match leaves the list untouched.
        /// </summary>
        protected void UpdateBusinessObjectAsCompleted<T>(List<T> businessObjects, int id, int newId)
            where T : ICommonBusinessObject
        {
            var index = -1;
            for (var i = 0; i < businessObjects.Count; i++)
            {
                if (businessObjects[i].Id == id)
                {
                    index = i;
                    break;
                }
            }

            if (index >= 0)
            {
                OnItemSaved(businessObjects[index], newId);
                businessObjects.RemoveAt(index);
            }
        }

        protected virtual void OnItemSaved<T>(T businessObject, int newId) where T : ICommonBusinessObject
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the list on the first error.
        /// </summary>
        public void AddError(string errorMessage)
        {
            if (ErrorList == null)
            {
                ErrorList = new List<string>();
            }

            ErrorList.Add(errorMessage);
        }

        #endregion

        protected virtual void OnMasterRecordIdAssigned(int recordId)
        {
        }
    }
}
