/*
 * Keeps, for five record tables, an ordered list of feature entries, each with a location and a
 * visibility flag, and maintains their order. GetFeatureListByTableId hands the methods below the
 * stored list itself, which they edit in place. GetFeatureSettingsForTableId and the interface
 * getters give out copies of the list instead. CheckAllFeaturesAssigned brings one location's
 * entries in line with a fixed id list, MoveFeature repositions one entry, and UpdateFeatures
 * replaces a whole list. Each of these calls OnChanged when it changes a list.
 */
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserFeaturePreferences : BaseUserPreferences, IUserFeaturePreferences
    {
        /// <summary>
        /// Every list starts empty so the methods below can read and append without null checks.
        /// </summary>
        public UserFeaturePreferences()
        {
            ApplicantMainRecord = new List<UserMainRecordConfigurationPreferences>();
            CompanyMainRecord = new List<UserMainRecordConfigurationPreferences>();
            ContactMainRecord = new List<UserMainRecordConfigurationPreferences>();
            JobMainRecord = new List<UserMainRecordConfigurationPreferences>();
            PlacementMainRecord = new List<UserMainRecordConfigurationPreferences>();
        }

        [DataMember(Name = "ApplicantMainRecord")]
        public List<UserMainRecordConfigurationPreferences> ApplicantMainRecord { get; set; }

        [DataMember(Name = "CompanyMainRecord")]
        public List<UserMainRecordConfigurationPreferences> CompanyMainRecord { get; set; }

        [DataMember(Name = "ContactMainRecord")]
        public List<UserMainRecordConfigurationPreferences> ContactMainRecord { get; set; }

        [DataMember(Name = "JobMainRecord")]
        public List<UserMainRecordConfigurationPreferences> JobMainRecord { get; set; }

        [DataMember(Name = "PlacementMainRecord")]
        public List<UserMainRecordConfigurationPreferences> PlacementMainRecord { get; set; }
        
        /// <summary>
        /// The getter copies the list into a new interface-typed list. Adding or removing through
        /// the copy leaves the stored list unchanged, though the entries are the same objects, and
        /// a null stored list makes the copy constructor throw ArgumentNullException. The setter
        /// rebuilds the stored list from value, throws InvalidCastException for any item of another
        /// implementation, and does not call OnChanged. The other four interface properties work
        /// the same way.
        /// </summary>
        List<IUserMainRecordConfigurationPreferences> IUserFeaturePreferences.ApplicantMainRecord 
        {
            get => new List<IUserMainRecordConfigurationPreferences>(ApplicantMainRecord);
            set
            {
                if (value == null)
                {
                    ApplicantMainRecord = null;
                    return;
                }
                ApplicantMainRecord = new List<UserMainRecordConfigurationPreferences>();
                ApplicantMainRecord.AddRange(value.Cast<UserMainRecordConfigurationPreferences>());
            }
        }
        List<IUserMainRecordConfigurationPreferences> IUserFeaturePreferences.CompanyMainRecord 
        {
            get => new List<IUserMainRecordConfigurationPreferences>(CompanyMainRecord);
            set
            {
                if (value == null)
                {
                    CompanyMainRecord = null;
                    return;
                }
                CompanyMainRecord = new List<UserMainRecordConfigurationPreferences>();
                CompanyMainRecord.AddRange(value.Cast<UserMainRecordConfigurationPreferences>());
            }
        }
        List<IUserMainRecordConfigurationPreferences> IUserFeaturePreferences.ContactMainRecord 
        {
            get => new List<IUserMainRecordConfigurationPreferences>(ContactMainRecord);
            set
            {
                if (value == null)
                {
                    ContactMainRecord = null;
                    return;
                }
                ContactMainRecord = new List<UserMainRecordConfigurationPreferences>();
                ContactMainRecord.AddRange(value.Cast<UserMainRecordConfigurationPreferences>());
            }
        }
        List<IUserMainRecordConfigurationPreferences> IUserFeaturePreferences.JobMainRecord 
        {
            get => new List<IUserMainRecordConfigurationPreferences>(JobMainRecord);
            set
            {
                if (value == null)
                {
                    JobMainRecord = null;
                    return;
                }
                JobMainRecord = new List<UserMainRecordConfigurationPreferences>();
                JobMainRecord.AddRange(value.Cast<UserMainRecordConfigurationPreferences>());
            }
        }
        List<IUserMainRecordConfigurationPreferences> IUserFeaturePreferences.PlacementMainRecord 
        {
            get => new List<IUserMainRecordConfigurationPreferences>(PlacementMainRecord);
            set
            {
                if (value == null)
                {
                    PlacementMainRecord = null;
                    return;
                }
                PlacementMainRecord = new List<UserMainRecordConfigurationPreferences>();
                PlacementMainRecord.AddRange(value.Cast<UserMainRecordConfigurationPreferences>());
            }
        }

        /// <summary>
        /// Makes the entries at one location of one table match fixedFeatureIds. Missing ids are
        /// appended as visible entries, and they are slotted in after their predecessor when the
        /// list already had some of the ids. Entries at that location whose id is not in
        /// fixedFeatureIds are removed, so an empty fixedFeatureIds removes every entry at the
        /// location.
        /// </summary>
        public void CheckAllFeaturesAssigned(DramevioTableId tableId, MainRecordFeatureLocation location, IList<DramevioFeature> fixedFeatureIds)
        {
            var features = GetFeatureListByTableId(tableId);
            List<UserMainRecordConfigurationPreferences> addedFeatures = null;
            var addedFeaturesUnassigned = false;
            foreach (var featureId in fixedFeatureIds)
            {
                // This matches on feature id and location only, so an entry with the same id at
                // another location does not count and a new one is added. A duplicate id in
                // fixedFeatureIds finds the entry added for its first occurrence, so it is not
                // added twice.
                if (!features.Any(df => df.FeatureId == featureId && df.Location == location))
                {
                    var addedFeature = new UserMainRecordConfigurationPreferences
                    {
                        RecordTableId = tableId,
                        FeatureId = featureId,
                        IsVisible = true,
                        Location = location
                    };
                    (addedFeatures ?? (addedFeatures = new List<UserMainRecordConfigurationPreferences>())).Add(addedFeature);
                    features.Add(addedFeature);
                    OnChanged();
                }
                else
                {
                    // Set when at least one fixed id already had an entry. Only then are the new
                    // entries repositioned, since with none present there is nothing to place them
                    // after.
                    addedFeaturesUnassigned = true;
                }
            }

            if (addedFeaturesUnassigned && addedFeatures?.Count > 0)
            {
                foreach (var unassignedFeature in addedFeatures)
                {
                    // Example: stored [A, B] and fixed [A, X, B], so X is appended to give [A, B,
                    // X]. If FeatureIdBefore yields A, then A sits at 0 and X at 2, insertAt is 1,
                    // and the list becomes [A, X, B].
                    var priorFeatureId = fixedFeatureIds.FeatureIdBefore(unassignedFeature.FeatureId);
                    var priorFeature = features
                        .Where(item => item.RecordTableId == tableId && item.Location == location)
                        .FirstOrDefault(item => item.FeatureId == priorFeatureId);

                    if (priorFeature != null)
                    {
                        var addedFeatureIndex = features.IndexOf(unassignedFeature);
                        var priorFeatureIndex = features.IndexOf(priorFeature);
                        // Either way the entry ends up right after its predecessor. If it sits
                        // after the predecessor, removing it leaves the predecessor's index alone,
                        // so the target is priorFeatureIndex + 1. If it sits before, removing it
                        // shifts the predecessor down one, so priorFeatureIndex itself is one past
                        // it.
                        var insertAt = addedFeatureIndex > priorFeatureIndex ?
                            (priorFeatureIndex + 1) : priorFeatureIndex;
                        if (priorFeatureIndex >= 0)
                        {
                            features.Remove(unassignedFeature);
                            features.Insert(insertAt, unassignedFeature);
                        }
                    }
                }
            }

            // Removals are collected first because removing from features while the lazy Where
            // below is still enumerating it would throw InvalidOperationException.
            List<UserMainRecordConfigurationPreferences> featuresToRemove = null;
            // Filters by location only; the list is already the one for tableId.
            var foundFeatures = features.Where(obj => obj.Location == location);
            foreach (var definedFeature in foundFeatures)
            {
                if (!fixedFeatureIds.Any(ef => ef == definedFeature.FeatureId))
                {
                    (featuresToRemove ?? (featuresToRemove = new List<UserMainRecordConfigurationPreferences>())).Add(definedFeature);
                    OnChanged();
                }
            }

            if (featuresToRemove == null)
            {
                return;
            }

            foreach (var featureToRemove in featuresToRemove)
            {
                features.Remove(featureToRemove);
            }
        }

        /// <summary>
        /// Moves the first entry with sourceFeatureId to just after the first entry with
        /// afterFeatureId, or to the front when there is no such entry, and gives it toLocation.
        /// Both searches ignore location. A missing source leaves the list untouched and raises no
        /// change.
        /// </summary>
        public void MoveFeature(DramevioTableId tableId, DramevioFeature sourceFeatureId, MainRecordFeatureLocation toLocation, DramevioFeature afterFeatureId)
        {
            var features = GetFeatureListByTableId(tableId);

            var sourceFeature = features.FirstOrDefault(delegate(UserMainRecordConfigurationPreferences item)
            {
                return item.FeatureId == sourceFeatureId;
            });
            var afterFeature = features.FirstOrDefault(delegate(UserMainRecordConfigurationPreferences item)
            {
                return item.FeatureId == afterFeatureId;
            });

            if (sourceFeature == null)
                return;

            // A missing afterFeature puts the source at the front. Removal shifts later indexes
            // down by one, so a source that sat before afterFeature goes one place less far.
            var insertAt = afterFeature == null ? 0 : features.IndexOf(afterFeature) + 1;
            // Example: in [A, B, C], moving A after C gives insertAt 3. A sits at 0, so insertAt
            // drops to 2, and removing A then inserting at 2 gives [B, C, A].
            if (features.IndexOf(sourceFeature) < insertAt)
                insertAt--;

            sourceFeature.Location = toLocation;
            features.Remove(sourceFeature);
            features.Insert(insertAt, sourceFeature);
            OnChanged();
        }

        /// <summary>
        /// Returns a new list holding the same entry objects. Editing an entry's properties reaches
        /// the stored preferences without OnChanged, but adding or removing items does not. An
        /// unknown tableId throws ArgumentOutOfRangeException, and a null stored list makes the
        /// copy throw ArgumentNullException.
        /// </summary>
        public List<IUserMainRecordConfigurationPreferences> GetFeatureSettingsForTableId(DramevioTableId tableId)
        {
            List<UserMainRecordConfigurationPreferences> ret;
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    ret = ApplicantMainRecord;
                    break;
                case DramevioTableId.Company:
                    ret = CompanyMainRecord;
                    break;
                case DramevioTableId.Contact:
                    ret = ContactMainRecord;
                    break;
                case DramevioTableId.Job:
                    ret = JobMainRecord;
                    break;
                case DramevioTableId.Placement:
                    ret = PlacementMainRecord;
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("tableId", tableId, null);
            }
            return new List<IUserMainRecordConfigurationPreferences>(ret);
        }

        /// <summary>
        /// Replaces the stored list's contents in place, keeping the same list object, and calls
        /// OnChanged once. Each item must be a UserMainRecordConfigurationPreferences. A failing
        /// cast throws after Clear, leaving only the items added before it.
        /// </summary>
        public void UpdateFeatures(DramevioTableId tableId, List<IUserMainRecordConfigurationPreferences> features)
        {
            List<UserMainRecordConfigurationPreferences> to;
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    to = ApplicantMainRecord;
                    break;
                case DramevioTableId.Company:
                    to = CompanyMainRecord;
                    break;
                case DramevioTableId.Contact:
                    to = ContactMainRecord;
                    break;
                case DramevioTableId.Job:
                    to = JobMainRecord;
                    break;
                case DramevioTableId.Placement:
                    to = PlacementMainRecord;
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("tableId", tableId, null);
            }
            to.Clear();
            foreach (UserMainRecordConfigurationPreferences feature in features.Cast<UserMainRecordConfigurationPreferences>())
            {
                to.Add(feature);
            }
            OnChanged();
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller's Add, Remove and Insert change
        /// the preferences directly and the caller must call OnChanged itself.
        /// </summary>
        private List<UserMainRecordConfigurationPreferences> GetFeatureListByTableId(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    return ApplicantMainRecord;
                case DramevioTableId.Company:
                    return CompanyMainRecord;
                case DramevioTableId.Contact:
                    return ContactMainRecord;
                case DramevioTableId.Job:
                    return JobMainRecord;
                case DramevioTableId.Placement:
                    return PlacementMainRecord;
                default:
                    throw new System.ArgumentOutOfRangeException($"Invalid {tableId}!");
            }
        }
    }
}
