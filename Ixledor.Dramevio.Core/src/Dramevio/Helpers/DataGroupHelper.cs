using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// This class contains helper methods for filtering data based on data groups/data limitations
    /// </summary>
    public static class DataGroupHelper
    {
        private static IDataGroupUserData _dataGroupData;
        private static Dictionary<DataGroupRecordType, List<IDataGroupLink>> _filteredDataGroups;
        private static bool IsDataLoaded { get; set; }
        private static bool HasNoDataGroups { get; set; }
        private static Dictionary<DataGroupRecordType, List<IDataGroupLink>> FilteredDataGroups
        {
            get
            {
                return _filteredDataGroups ?? (_filteredDataGroups = new Dictionary<DataGroupRecordType, List<IDataGroupLink>>());
            }
        }

        /// <summary>
        /// Indicates whether an entity is allowed to be viewed by the session user based on data groups
        /// </summary>
        /// <param name="recordType"></param>
        /// <param name="recordId"></param>
        public static bool IsInDataGroup(DataGroupRecordType recordType, int recordId)
        {
            if (HasNoDataGroups)
                return true;

            CheckLoadData();

            if (FilteredDataGroups.Count == 0)
                return true;

            // Record types with no entry of their own use the Analysis list. If there is no
            // Analysis entry, this indexer throws.
            var dataGroupLinks = FilteredDataGroups.ContainsKey(recordType) ? FilteredDataGroups[recordType] : FilteredDataGroups[DataGroupRecordType.Analysis];
            if (dataGroupLinks.Count == 0)
                return true;

            // Access is granted if any of the user's data groups links to this record.
            foreach (var dataGroupUserLink in DataGroupData.DataGroupUserLinks)
            {
                // For system data group links
                var dataGroup = DataGroupData.GetDataGroupById(dataGroupUserLink.DataGroupId);
                if (dataGroup == null) 
                    continue;

                foreach (var link in dataGroupLinks.Where(obj => obj.DataGroupId == dataGroup.Id))
                {
                    if (link.RecordId == recordId)
                        return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Checks whether the data groups define a set of items or not
        /// </summary>
        /// <param name="recordType"></param>
        public static bool HasFilteredItems(DataGroupRecordType recordType)
        {
            CheckLoadData();

            var links = DataGroupData.DataGroupLinks;
            // This is true only when the loaded links include some link of this record type.
            return links != null && links.Any(link => link.RecordType == recordType);
        }

        /// <summary>
        /// Allows the reloading of data groups
        /// </summary>
        public static void ResetDataLoad()
        {
            // The next check reloads the data. HasNoDataGroups is reset here and set again by
            // that reload.
            IsDataLoaded = false;
            HasNoDataGroups = false;
            _dataGroupData = null;
        }

        private static IDataGroupUserData DataGroupData
        {
            get
            {
                return _dataGroupData;
            }
        }

        private static void LoadDataGroups()
        {
            _dataGroupData = new DataGroupUserData();
            AddUserLinks();
            // When no links exist at all, every record is allowed without further loading.
            HasNoDataGroups = !_dataGroupData.HasDataGroupLinks;
            IsDataLoaded = true;
        }

        /// <summary>
        /// Adds user links which are used in conjunction with groups in order to facilitate data group checking
        /// </summary>
        private static void AddUserLinks()
        {
            // The Analysis list is rebuilt to hold only the links of groups the user belongs to.
            if (!FilteredDataGroups.ContainsKey(DataGroupRecordType.Analysis))
                FilteredDataGroups.Add(DataGroupRecordType.Analysis, new List<IDataGroupLink>());
            else
                FilteredDataGroups[DataGroupRecordType.Analysis].Clear();

            if ((DataGroupData.DataGroupUserLinks == null) || (DataGroupData.DataGroupLinks == null))
                return;

            var linksList = FilteredDataGroups[DataGroupRecordType.Analysis];
            foreach (var link in DataGroupData.DataGroupUserLinks)
            {
                foreach (var dataGroupLink in DataGroupData.DataGroupLinks)
                {
                    if (link.DataGroupId == dataGroupLink.DataGroupId)
                        linksList.Add(dataGroupLink);
                }
            }
        }

        private static void CheckLoadData()
        {
            if (IsDataLoaded)
                return;

            LoadDataGroups();
        }
    }
}
