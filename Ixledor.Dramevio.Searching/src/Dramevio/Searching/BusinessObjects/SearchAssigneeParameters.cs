/*
 * Restricts a search to record owners for one assignee role. RecordOwnerList holds the owner ids,
 * tagged with the RecordOwners table, and AssigneeType names the role those ids apply to. The
 * helper methods return the list's data only when asked about that same role, so a caller can
 * query every role and only the selected one yields criteria.
 */
#region Using Directives

using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;

#endregion

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class SearchAssigneeParameters : BaseSearchNotifyParameter, ISearchAssigneeParameters
    {
        #region public constructors

        public SearchAssigneeParameters()
        {
            RecordOwnerList = new SearchListOption(false) { TableId = DramevioTableId.RecordOwners };
            // None is the starting role, so IdStringList and SearchValueType answer only for None
            // until another type is set.
            AssigneeType = SearchAssigneeType.None;
        }

        #endregion

        #region public properties

        /// <summary>
        /// reference the record owners by id
        /// </summary>
        [DataMember(Name = "RecordOwnerList")] public SearchListOption RecordOwnerList{ get; set; }

        /// <summary>
        /// The assignee type the record owners list applies to
        /// </summary>
        [DataMember(Name = "AssigneeType")]
        public SearchAssigneeType AssigneeType
        {
            get => _assigneeType;
            set
            {
                _assigneeType = value;
                // Only AssigneeType raises a change notification; replacing RecordOwnerList does
                // not.
                OnPropertyChanged(nameof(AssigneeType));
            }
        }

        #endregion

        #region explicit

        Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects.ISearchListOption ISearchAssigneeParameters.RecordOwnerList
        {
            get => RecordOwnerList;
            set => RecordOwnerList = (SearchListOption)value;
        }
        
        SearchAssigneeType ISearchAssigneeParameters.AssigneeType
        {
            get => AssigneeType;
            set => AssigneeType = value;
        }

        #endregion

        #region serialization

        public bool ShouldSerializeRecordOwnerList() => RecordOwnerList != null && RecordOwnerList.HasValue;

        #endregion

        #region helper routines

        /// <summary>
        /// This ignores AssigneeType, so a filled list counts even when the role is None.
        /// RecordOwnerList is read without a null check.
        /// </summary>
        public bool HasValue => RecordOwnerList.HasValue;

        public string IdStringList(SearchAssigneeType type) => type == AssigneeType ? RecordOwnerList.IdStringList : null;

        /// <summary>
        /// For example, when AssigneeType differs from the requested type, the result is Off. The
        /// enum is fully qualified because this method's own name hides the SearchValueType type
        /// inside the class.
        /// </summary>
        public SearchValueType SearchValueType(SearchAssigneeType type) => type == AssigneeType ? RecordOwnerList.SearchValueType : Ixledor.Common.Lib.Enums.SearchValueType.Off;

        #endregion

        #region private data

        private SearchAssigneeType _assigneeType;

        #endregion
    }
}
