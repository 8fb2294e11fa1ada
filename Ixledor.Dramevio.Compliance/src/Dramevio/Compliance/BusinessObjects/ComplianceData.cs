/*
 * Holds an in-memory set of the records a compliance check works on: jobs, companies, placements,
 * submissions, people, custom field values and their documents, references, bank accounts,
 * requests, assignment scenarios and permission overrides. It answers lookups by scanning these
 * lists in order. Compliance items point at their owner through ParentTableId and ParentRecordId.
 * The private IsGlobal, IsJob, IsJobFunction and IsCompany tests and the branch walk turn those
 * links into the item sets for a job, job function, company, request or scenario, while the
 * IsSubjectToCompliance overloads only test whether any such items exist. The add, update, remove
 * and replace methods edit the same lists in place and create a list that is null, so later
 * lookups see the changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Banking.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;


namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary>
    /// List properties are plain settable lists and may be null; most readers return null or an
    /// empty list in that case, and the add and update paths create the list on first write.
    /// </summary>
    public class ComplianceData : IComplianceData
    {
        #region Properties

        public List<IJob> Jobs { get; set; }
        public List<ICompany> Companies { get; set; }
        public List<IComplianceItem> ComplianceItems { get; set; }
        /// <summary>
        /// Kept apart from ComplianceItems: HasGlobalCompliance and GetRootGlobalComplianceItem
        /// read this list, while the IsGlobal-based filters look for Unassigned-parented entries
        /// inside ComplianceItems.
        /// </summary>
        public List<IComplianceItem> GlobalComplianceItems { get; set; }
        public List<IUserFieldValue> CustomFieldValues { get; set; }
        public List<IUserField> CustomFields { get; set; }
        public List<IPersonSubmissionLevel> SubmissionLevels { get; set; }
        public List<IPlacement> Placements { get; set; }
        public List<IBankAccount> BankAccounts { get; set; }
        public IList<IPerson> People { get; set; }
        public List<IComplianceRequest> ComplianceRequests { get; set; }

        /// <summary>
        /// Searched by request id, by job and person, or by placement id in the GetAssignment
        /// lookups below.
        /// </summary>
        public List<IComplianceAssignmentScenario> ComplianceAssignmentScenarios { get; set; }

        /// <summary>
        /// Only entries whose TableId is PersonSubmissionStatus are considered by
        /// GetPermissionOverrideForSubmissionId.
        /// </summary>
        public List<IPermissionOverrideLog> PermissionOverrides { get; set; }

        /// <summary>
        /// If no job function specific compliance: null
        /// If there's some overriding compliance: false
        /// If there's at least some automatically assigned compliance: true
        /// </summary>
        public bool? AnyJobFunctionAutoCompliance { get; set; }

        /// <summary>
        /// If no industry specific compliance: null
        /// If there's some overriding compliance: false
        /// If there's at least some automatically assigned compliance: true
        /// </summary>
        public bool? AnyIndustryAutoComplianceItems { get; set; }

        /// <summary>
        /// If no job or job function or industry specific compliance: null
        /// If there's some overriding compliance: false
        /// If there's at least some automatically assigned compliance: true
        /// </summary>
        public bool? AnyAutoCompliance { get; set; }

        public List<IReference> References { get; set; }

        /// <summary>
        /// Each document is tied to a custom field value by a RecordId equal to that value's Id,
        /// not to the person directly.
        /// </summary>
        public List<IDocument> CustomFieldDocuments { get; set; }

        /// <summary>
        /// The counts fall back to 0 when the list is null, so callers can test them without a null
        /// check.
        /// </summary>
        public int PlacementCount => Placements?.Count ?? 0;

        public int SubmissionCount => SubmissionLevels?.Count ?? 0;

        /// <summary>
        /// A null list gives null &gt; 0, which is false, so this is true only when the list has at
        /// least one entry.
        /// </summary>
        public bool HasGlobalCompliance => GlobalComplianceItems?.Count > 0;

        public int ComplianceItemCount => ComplianceItems?.Count ?? 0;

        #endregion //Properties

        #region Methods
        
        /// <summary>
        /// Linear scan that returns the first placement with a matching Id, or null when the list
        /// is null or nothing matches.
        /// </summary>
        public IPlacement GetPlacementById(int placementId)
        {
            if (Placements == null)
                return null;

            foreach (var placement in Placements)
            {
                if (placement.Id == placementId)
                    return placement;
            }

            return null;
        }

        /// <summary>
        /// Same first-match scan as GetPlacementById, over Companies.
        /// </summary>
        public ICompany GetCompanyById(int companyId)
        {
            if (Companies == null)
                return null;

            foreach (var company in Companies)
            {
                if (company.Id == companyId)
                    return company;
            }

            return null;
        }

        public IComplianceRequest GetComplianceRequestById(int id)
        {
            // A null list and an empty list both return null before the loop.
            if ((ComplianceRequests?.Count ?? 0) == 0)
                return null;
            
            foreach (var request in ComplianceRequests)
            {
                if (request.Id == id)
                    return request;
            }

            return null;
        }

        /// <summary>
        /// Gets the specific, job function specific and global items for a job
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        public List<IComplianceItem> GetComplianceItemsForJobId(int jobId)
        {
            var complianceItems = new List<IComplianceItem>();
            // The job function comes from the job in Jobs. If the job is not loaded it is null,
            // and IsJobFunction then matches nothing, which leaves only global and job items.
            var jobFunctionId = GetJobById(jobId)?.JobFunctionListItemId;

            if (ComplianceItems == null)
                return complianceItems;

            foreach (var item in ComplianceItems)
            {
                // Only items parented directly to Unassigned, the job function or the job are
                // taken; sub-items parented to another ComplianceItem are not walked here, unlike
                // GetComplianceItemsForJob. Example: job 4 with function 9 picks items parented to
                // Jobs/4, JobFunctionListItem/9 and Unassigned, in list order.
                if(IsGlobal(item) || IsJobFunction(item, jobFunctionId) || IsJob(item, jobId))
                    complianceItems.Add(item);
            }
                
            return complianceItems;
        }

        public IUserFieldValue GetCustomFieldValueByPersonAndId(int personId, int userFieldId)
        {
            if (CustomFieldValues == null)
                return null;

            foreach (var customField in CustomFieldValues)
            {
                // Requires TableId People as well as the field and record ids, so values stored
                // against other tables with the same RecordId are skipped.
                if (customField.UserFieldId == userFieldId && customField.TableId == DramevioTableId.People && customField.RecordId == personId)
                    return customField;
            }

            return null;
        }

        public List<IUserFieldValue> GetCustomFieldValuesForPerson(int personId)
        {
            var customFields = new List<IUserFieldValue>();

            if (CustomFieldValues == null)
                return customFields;
            
            foreach (var customField in CustomFieldValues)
            {
                // Matches on RecordId alone, without the TableId check that
                // GetCustomFieldValueByPersonAndId applies.
                if (customField.RecordId == personId)
                    customFields.Add(customField);
            }
            
            return customFields;
        }

        /// <summary>
        /// Reached through GetComplianceItemsForRequest and GetComplianceItemsForScenario; it
        /// returns global items plus the items parented to the given company.
        /// </summary>
        private List<IComplianceItem> GetComplianceItemsForCompany(int? companyId)
        {
            var complianceItems = new List<IComplianceItem>();

            if (ComplianceItems == null)
                return complianceItems;

            foreach (var item in ComplianceItems)
            {
                if (IsGlobal(item) || IsCompany(item, companyId))
                    complianceItems.Add(item);
            }

            return complianceItems;
        }

        public List<IComplianceItem> GetComplianceItemsForJob(int jobId)
        {
            var complianceItems = new List<IComplianceItem>();

            if (ComplianceItems == null)
                return complianceItems;

            foreach (var item in ComplianceItems)
            {
                if (!IsJob(item, jobId))
                    continue;
                
                // The scan stops at the first item parented to the job and returns that item with
                // all its nested descendants. Any further job-parented items and all global items
                // are left out.
                complianceItems.AddRange(GetComplianceItemBranch(item));
                break;
            }

            return complianceItems;
        }

        public List<IComplianceItem> GetComplianceItemsForGlobal()
        {
            var complianceItems = new List<IComplianceItem>();

            if (ComplianceItems == null)
                return complianceItems;

            foreach (var item in ComplianceItems)
            {
                // Reads Unassigned-parented entries from ComplianceItems; GlobalComplianceItems is
                // not consulted here.
                if (IsGlobal(item))
                    complianceItems.Add(item);
            }

            return complianceItems;
        }

        /// <summary>
        /// Gets the compliance items for a job function, and any global
        /// compliance items.
        /// </summary>
        /// <param name="jobFunctionListItemId">the id of the job function</param>
        /// <returns>a list of compliance items that apply to the given id</returns>
        public List<IComplianceItem> GetComplianceItemsForJobFunction(int? jobFunctionListItemId)
        {
            var complianceItems = new List<IComplianceItem>();

            if (ComplianceItems == null)
                return complianceItems;

            foreach (var item in ComplianceItems)
            {
                // A null id matches no job-function item, so only the global items come back.
                if (IsJobFunction(item, jobFunctionListItemId) || IsGlobal(item))
                    complianceItems.Add(item);
            }

            return complianceItems;
        }

        /// <summary>
        /// Gets the compliance items for a requirement and request id.
        /// </summary>
        /// <param name="requestId">the id of the request</param>
        /// <returns>a list of compliance items that apply to the given id</returns>
        public List<IComplianceItem> GetComplianceItemsForRequest(int requestId)
        {
            var request = GetComplianceRequestById(requestId);
            var complianceItems = new List<IComplianceItem>();

            if (request == null)
                return complianceItems;

            // The request's target table picks the filter. People, Placement and any table not
            // listed produce an empty list.
            switch (request.TargetTableId)
            {
                case DramevioTableId.People:
                case DramevioTableId.Placement:
                    break;

                case DramevioTableId.Unassigned:
                    complianceItems.AddRange(GetComplianceItemsForGlobal());
                    break;
                
                case DramevioTableId.JobFunctionListItem:
                    complianceItems.AddRange(GetComplianceItemsForJobFunction(request.JobFunctionListItemId));
                    break;
                
                case DramevioTableId.Jobs:
                    // JobId is nullable, and null > 0 is false, so a request without a positive
                    // job id yields no items.
                    if(request.JobId > 0)
                        complianceItems.AddRange(GetComplianceItemsForJob((int)request.JobId));
                    break;
                
                case DramevioTableId.Company:
                    complianceItems.AddRange(GetComplianceItemsForCompany(request.CompanyId));
                    break;
            }

            return complianceItems;
        }

        public IPersonSubmissionLevel GetSubmissionByPersonAndJobId(int jobId, int personId)
        {
            // Covers both a null and an empty list; the first submission matching both job and
            // person is returned.
            if (!(SubmissionLevels?.Count > 0))
                return null;

            foreach (var submission in SubmissionLevels)
            {
                if (submission.JobId == jobId && submission.PersonId == personId)
                    return submission;
            }

            return null;
        }

        private IBankAccount GetBankAccountByPersonId(int personId)
        {
            if (BankAccounts == null)
                return null;

            foreach (var bankAccount in BankAccounts)
            {
                // Only accounts stored against the People table count, and the first match wins.
                if (bankAccount.TableId == DramevioTableId.People && bankAccount.RecordId == personId)
                    return bankAccount;
            }

            return null;
        }

        public IPerson GetPersonById(int personId)
        {
            if (People == null)
                return null;
            
            foreach (var person in People)
            {
                if (person.Id == personId)
                {
                    return person;
                }
            }

            return null;
        }

        public bool HasPersonGotBirthDate(int personId)
        {
            // A missing person gives a null year, and null > 0 is false, so an unknown person
            // reports no birth date; a stored year of 0 also counts as absent.
            var birthDateYear = GetPersonById(personId)?.BirthYear;
            return birthDateYear > 0;
        }

        public bool HasPersonGotBankAccount(int personId)
        {
            // True when at least one People-table bank account has this person as its RecordId.
            return GetBankAccountByPersonId(personId) != null;
        }

        public IComplianceAssignmentScenario GetAssignmentByRequestId(int requestId)
        {
            if (!(ComplianceAssignmentScenarios?.Count > 0))
                return null;
            
            foreach (var assignment in ComplianceAssignmentScenarios)
            {
                // Returns the first scenario linked to the request; later ones with the same
                // request id are never reached.
                if (assignment.ComplianceRequestId == requestId)
                    return assignment;
            }

            return null;
        }

        public IComplianceAssignmentScenario GetAssignmentForSubmission(int jobId, int personId)
        {
            if (!(ComplianceAssignmentScenarios?.Count > 0))
                return null;
            
            foreach (var assignment in ComplianceAssignmentScenarios)
            {
                // Requiring a null PlacementId keeps placement-level scenarios for the same job
                // and person from being returned as the submission's scenario.
                if (assignment.PlacementId == null && assignment.JobId == jobId && assignment.PersonId == personId)
                    return assignment;
            }

            return null;
        }

        public IComplianceAssignmentScenario GetAssignmentByPlacementId(int placementId)
        {
            if (!(ComplianceAssignmentScenarios?.Count > 0))
                return null;

            foreach (var assignment in ComplianceAssignmentScenarios)
            {
                if (assignment.PlacementId == placementId)
                    return assignment;
            }

            return null;
        }

        public int? GetPlacementIdForPerson(int personId)
        {
            if (Placements == null)
                return null;
            
            foreach (var placement in Placements)
            {
                // Returns the first placement's id for the person; with several placements only
                // the first in list order is seen.
                if (placement.PersonId == personId)
                    return placement.Id;
            }

            return null;
        }

        public IJob GetJobById(int jobId)
        {
            if (Jobs == null)
                return null;

            foreach (var job in Jobs)
            {
                if (job.Id == jobId)
                    return job;
            }

            return null;
        }

        /// <summary>
        /// Updates a custom field value within the list of CustomFieldValues.
        /// If the item does not exist, it will be added to the list.
        /// </summary>
        /// <param name="value">the value to update</param>
        public void UpdateItem(IUserFieldValue value)
        {
            if (CustomFieldValues == null)
                CustomFieldValues = new List<IUserFieldValue>();
            
            var updated = false;

            //Find the item and update it
            foreach (var item in CustomFieldValues)
            {
                // The loop does not stop at the first match, so every entry with this Id is
                // overwritten. The argument itself, not a clone, is added only when none matched.
                if (item.Id == value.Id)
                {
                    //Use clone copy in order to avoid reference issues
                    item.CloneCopy(value, true);
                    updated = true;
                }
            }

            //If the item was not found in the list, add it to the list
            if (!updated)
            {
                CustomFieldValues.Add(value);
            }
        }

        /// <summary>
        /// Updates a compliance item within the list of ComplianceItems.
        /// </summary>
        /// <param name="value">the value to update</param>
        public void UpdateItem(IComplianceItem value)
        {
            if (ComplianceItems == null)
                ComplianceItems = new List<IComplianceItem>();

            //Find the item and update it
            foreach (var item in ComplianceItems)
            {
                // Unlike the custom field overload, a compliance item with no matching Id is not
                // added. The call then changes nothing beyond creating an empty list when it was
                // null.
                if (item.Id == value.Id)
                {
                    item.CloneCopy(value, false);
                }
            }
        }

        /// <summary>
        /// Adds a new custom field value within the list of CustomFieldValues.  If the item
        /// has an id that already exists, it will update the existing item with the value
        /// given instead of creating a new one.
        /// </summary>
        /// <param name="value">the new item to add</param>
        public void AddNewItem(IUserFieldValue value)
        {
            if (CustomFieldValues == null)
                CustomFieldValues = new List<IUserFieldValue>();

            // The list is created first because GetCustomFieldValueById enumerates
            // CustomFieldValues directly.
            var existingValue = GetCustomFieldValueById(value.Id);
            if (existingValue != null)
            {
                existingValue.CloneCopy(value, false);
            }
            else
            {
                // The list receives value.Clone() rather than value, whereas UpdateItem stores the
                // argument itself.
                CustomFieldValues.Add(value.Clone());
            }
        }

        /// <summary>
        /// Adds a new compliance item within the list of ComplianceItems.  If the item
        /// has an id that already exists, it will update the existing item with the value
        /// given instead of creating a new one.
        /// </summary>
        /// <param name="value">the new item to add</param>
        public void AddNewItem(IComplianceItem value)
        {
            if (ComplianceItems == null)
                ComplianceItems = new List<IComplianceItem>();

            // ComplianceItems is set beforehand because GetComplianceItemById enumerates it
            // directly.
            var existingValue = GetComplianceItemById(value.Id);
            if (existingValue != null)
            {
                existingValue.CloneCopy(value, false);
            }
            else
            {
                ComplianceItems.Add(value.Clone(true));
            }
        }

        /// <summary>
        /// This will remove a custom field value from the list of CustomFieldValues.
        /// </summary>
        /// <param name="customFieldValueId">the Id of the item to remove</param>
        public void RemoveCustomField(int customFieldValueId)
        {
            if (CustomFieldValues == null) return;

            // Scans from the end and returns after the first removal, so if an Id appears more
            // than once only its last occurrence is removed.
            for (var i = CustomFieldValues.Count - 1; i >= 0; i--)
            {
                if (CustomFieldValues[i].Id == customFieldValueId)
                {
                    CustomFieldValues.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// This will remove a compliance item from a list of ComplianceItems.
        /// </summary>
        /// <param name="complianceItemId">the Id of the item to remove</param>
        public void RemoveComplianceItem(int complianceItemId)
        {
            if (ComplianceItems == null) return;

            // Same rule as RemoveCustomField: only the last entry with the Id is removed.
            for (var i = ComplianceItems.Count - 1; i >= 0; i--)
            {
                if (ComplianceItems[i].Id == complianceItemId)
                {
                    ComplianceItems.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Assigns a compliance verification history item to a user field
        /// value item.
        /// </summary>
        /// <param name="historyItem">the compliance history item to assign</param>
        public void AssignVerificationHistory(IComplianceVerificationHistory historyItem)
        {
            // Every custom field value whose Id equals the history item's UserFieldValueId gets
            // the history id. CustomFieldValues has to be set before this is called.
            foreach (var item in CustomFieldValues)
            {
                if (item.Id == historyItem.UserFieldValueId)
                    item.ComplianceVerificationHistoryId = historyItem.Id;
            }
        }

        public bool IsSubjectToCompliance(IComplianceRequest request)
        {
            // The cases mirror GetComplianceItemsForRequest but only test whether items exist;
            // People, Placement and other targets return false. Example: a Jobs request with a
            // null JobId is checked as job 0 together with its JobFunctionListItemId.
            switch (request.TargetTableId)
            {
                case DramevioTableId.Unassigned:
                    return HasGlobalCompliance;
                    
                case DramevioTableId.JobFunctionListItem:
                    return IsJobFunctionSubjectToCompliance(request.JobFunctionListItemId);
                    
                case DramevioTableId.Jobs:
                    return IsJobSubjectToCompliance(request.JobId.GetValueOrDefault(), request.JobFunctionListItemId);

                case DramevioTableId.Company:
                    return IsCompanySubjectToCompliance(request.CompanyId);
                
                default:
                    return false;
            }
        }
        
        public bool IsSubjectToCompliance(IPersonSubmissionLevel submission)
        {
            // A submission with no JobId looks up job 0. When the job is not loaded, the
            // submission is treated as subject to compliance.
            var job = GetJobById(submission.JobId ?? 0);
            return job == null || IsJobSubjectToCompliance(job.Id, job.JobFunctionListItemId);
        }
        
        public bool IsSubjectToCompliance(IPlacement placement)
        {
            // Same rule as for submissions: an unknown or missing job counts as subject to
            // compliance.
            var job = GetJobById(placement.JobId ?? 0);
            return job == null || IsJobSubjectToCompliance(job.Id, job.JobFunctionListItemId);
        }

        public IComplianceItem GetComplianceItemById(int id)
        {
            // Enumerates ComplianceItems directly, so the list has to exist. AddNewItem and the
            // other callers in this class that may meet a null list create it first.
            foreach (var complianceItem in ComplianceItems)
            {
                if (complianceItem.Id == id)
                    return complianceItem;
            }

            return null;
        }
        
        public IUserFieldValue GetCustomFieldValueById(int id)
        {
            // Enumerates CustomFieldValues directly; AddNewItem creates the list before calling
            // this.
            foreach (var customFieldValues in CustomFieldValues)
            {
                if (customFieldValues.Id == id)
                    return customFieldValues;
            }

            return null;
        }

        /// <summary>
        /// Gets the compliance items for a given scenario
        /// </summary>
        /// <param name="scenario">the scenario</param>
        /// <returns>a list of compliance items that apply to the given scenario</returns>
        public IList<IComplianceItem> GetComplianceItemsForScenario(IComplianceAssignmentScenario scenario)
        {
            var complianceItems = new List<IComplianceItem>();
            // Each scenario type maps to one of the item filters above. A type not listed throws
            // ArgumentOutOfRangeException instead of returning an empty list.
            switch (scenario.ScenarioType)
            {
                case ComplianceScenarioType.Request:
                    // The items are those that apply to the scenario's compliance request.
                    complianceItems.AddRange(GetComplianceItemsForRequest(scenario.ComplianceRequestId.GetValueOrDefault()));
                    break;

                case ComplianceScenarioType.Company:
                    complianceItems.AddRange(GetComplianceItemsForCompany(scenario.CompanyId));
                    break;

                case ComplianceScenarioType.Job:
                    // A null JobId becomes 0, which matches only items parented to job 0.
                    complianceItems.AddRange(GetComplianceItemsForJob(scenario.JobId.GetValueOrDefault()));
                    break;

                case ComplianceScenarioType.JobFunction:
                    complianceItems.AddRange(GetComplianceItemsForJobFunction(scenario.JobFunctionListItemId));
                    break;

                case ComplianceScenarioType.Global:
                    complianceItems.AddRange(GetComplianceItemsForGlobal());
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            return complianceItems;
        }

        public IJobPlacementShared GetJobOrPlacementForScenario(IComplianceAssignmentScenario scenario)
        {
            // The placement wins when both ids are positive, and a null id fails the > 0 test. The
            // result can still be null when the id is not among the loaded placements or jobs.
            if (scenario.PlacementId > 0)
            {
                return GetPlacementById((int) scenario.PlacementId);
            }

            if (scenario.JobId > 0)
            {
                return GetJobById((int) scenario.JobId);
            }

            return null;
        }

        public IPermissionOverrideLog GetPermissionOverrideForSubmissionId(int personSubmissionId)
        {
            if (!(PermissionOverrides?.Count > 0))
                return null;

            foreach (var permissionOverride in PermissionOverrides)
            {
                // The override must be recorded against the PersonSubmissionStatus table with the
                // submission id as RecordId.
                if (permissionOverride.TableId == DramevioTableId.PersonSubmissionStatus && permissionOverride.RecordId == personSubmissionId)
                    return permissionOverride;
            }

            return null;
        }

        public bool HasPermissionOverride(int personSubmissionId)
        {
            return GetPermissionOverrideForSubmissionId(personSubmissionId) != null;
        }

        public void RemoveComplianceItems(IEnumerable<IComplianceItem> complianceItems)
        {
            foreach (var item in complianceItems)
            {
                // Each removal goes through RemoveComplianceItem, so items are matched by Id
                // rather than by reference, and ids not in the list are ignored.
                RemoveComplianceItem(item.Id);
            }
        }

        public void AddNewItems(IEnumerable<IComplianceItem> complianceItems)
        {
            foreach (var item in complianceItems)
            {
                // Each item goes through AddNewItem, so an Id that is already present updates the
                // existing entry instead of adding a duplicate.
                AddNewItem(item);
            }
        }
        
        public IUserField CustomFieldById(int? customFieldId)
        {
            // Returns null when CustomFields is null or no field has the id.
            return CustomFields?.FirstOrDefault(customField => customField.Id == customFieldId);
        }

        public bool IsCustomFieldAssignedToRecord(int personId, int customFieldId)
        {
            return GetCustomFieldValue(personId, customFieldId) != null;
        }

        public IDocument GetCustomFieldAttachment(int personId, int customFieldId)
        {
            if (CustomFieldDocuments == null)
                return null;

            // The attachment is found through the person's value for this field. The first
            // document whose RecordId equals that value's Id is returned.
            var customFieldValue = GetCustomFieldValue(personId, customFieldId);
            if (customFieldValue == null)
                return null;

            foreach (var document in CustomFieldDocuments)
            {
                if(document.RecordId == customFieldValue.Id)
                    return document;
            }

            return null;
        }

        public IUserFieldValue GetCustomFieldValue(int personId, int customFieldId)
        {
            if (CustomFieldValues == null)
                return null;

            foreach (var customFieldValue in CustomFieldValues)
            {
                // First value whose RecordId and UserFieldId both match; TableId is not checked.
                if (customFieldValue.RecordId == personId && customFieldValue.UserFieldId == customFieldId)
                    return customFieldValue;
            }

            return null;
        }

        public bool IsItemValid(int personId, IComplianceItem item)
        {
            throw new Exception("Not implemented");
        }

        public List<IDocument> GetAttachmentsForPerson(int personId)
        {
            var attachments = new List<IDocument>();

            if (CustomFieldValues == null || CustomFieldDocuments == null)
                return attachments;
            
            foreach (var customFieldValue in CustomFieldValues)
            {
                if (customFieldValue.RecordId != personId)
                    continue;

                // Every document linked to each of the person's values is collected, so a value
                // with two documents contributes both, unlike GetCustomFieldAttachment, which
                // returns only the first.
                foreach (var document in CustomFieldDocuments)
                {
                    if(document.RecordId == customFieldValue.Id)
                        attachments.Add(document);
                }
            }

            return attachments;
        }

        public List<IReference> GetReferencesForPerson(int personId)
        {
            var references = new List<IReference>();

            if (References == null)
                return references;
            
            foreach (var reference in References)
            {
                // Collects all of the person's references in list order; a null list gives an
                // empty result.
                if (reference.PersonId == personId)
                    references.Add(reference);
            }
            
            return references;
        }

        public IComplianceItem GetRootJobComplianceItem(int? jobId)
        {
            if (ComplianceItems != null)
            {
                foreach (var item in ComplianceItems)
                {
                    // The first item parented to the job is treated as its root, the same rule
                    // GetComplianceItemsForJob uses when picking the branch to walk.
                    if (item.ParentTableId == DramevioTableId.Jobs && item.ParentRecordId == jobId)
                        return item;
                }
            }

            return null;
        }

        public IComplianceItem GetRootGlobalComplianceItem()
        {
            if (GlobalComplianceItems is null)
                return null;
            
            foreach (var item in GlobalComplianceItems)
            {
                // All three conditions must hold: an Unassigned parent, ParentRecordId 0 and the
                // Global item type. Only GlobalComplianceItems is searched.
                if (item.ParentTableId == DramevioTableId.Unassigned && item.ParentRecordId == 0 &&
                    item.ComplianceItemType == ComplianceRequiredOption.Global)
                    return item;
            }

            return null;
        }
        
        public void ReplaceCustomFieldValuesForPerson(ICollection<IUserFieldValue> values, int personId)
        {
            //Remove any records with the given id
            if (CustomFieldValues != null)
            {
                //Loop in reverse as we will be removing items from the list
                for (var i = CustomFieldValues.Count - 1; i >= 0; i--)
                {
                    // Matches by RecordId only, and values belonging to other people stay in
                    // place.
                    if (CustomFieldValues[i].RecordId == personId)
                        CustomFieldValues.RemoveAt(i);
                }
            }
            
            // The list is created after the removal step so that a null list is ready for the
            // additions below.
            if (CustomFieldValues == null)
                CustomFieldValues = new List<IUserFieldValue>();

            //Add all of the new items
            foreach (var value in values)
            {
                CustomFieldValues.Add(value.Clone());
                // The clone is added before this call, so the attachment lookup inside
                // UpdateCustomFieldValueDocument can find the just-added value and link documents
                // to its Id.
                UpdateCustomFieldValueDocument(value);
            }
        }

        public void UpdateItemsForPerson(int personId, IComplianceData complianceData)
        {
            // Values and documents are replaced before references. Each step removes the person's
            // existing entries and then adds clones of what complianceData holds.
            CustomFieldValuesAndAttachments(personId, complianceData.CustomFieldValues, complianceData.CustomFieldDocuments);
            UpdateReferencesForPerson(personId, complianceData.References);
        }

        public bool HasComplianceForJobId(int jobId)
        {
            // Any global item makes every job subject before the job's own items are checked.
            // Job-function items are not considered here, unlike in IsJobSubjectToCompliance.
            if (HasGlobalCompliance)
                return true;

            if (ComplianceItems == null)
                return false;

            foreach (var item in ComplianceItems)
            {
                if (item.ParentTableId == DramevioTableId.Jobs && item.ParentRecordId == jobId)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Updates a reference within the list of References.
        /// If the item does not exist, it will be added to the list.
        /// </summary>
        /// <param name="reference">the value to update</param>
        public bool UpdateReference(IReference reference)
        {
            // A reference for a person who is not in People is rejected without touching the list.
            if (GetPersonById(reference.PersonId) == null)
                return false;
            
            if (References == null)
            {
                // When the list is null, it is created holding the argument itself rather than a
                // clone.
                References = new List<IReference> {reference};
                return true;
            }
            
            foreach (var pref in References.Where(pref => pref.Id == reference.Id))
            {
                // Only the first reference with the same Id is updated, because the loop returns
                // inside its body.
                pref.CloneCopy(reference, false);
                return true;
            }
            
            // When no Id matched, the argument itself is appended.
            References.Add(reference);
            return true;
        }
        
        /// <summary>
        /// Deletes a compliance item from the list of compliance items
        /// </summary>
        /// <param name="id">the id of the compliance item</param>
        public bool DeleteComplianceItemById(int id)
        {
            var complianceItem = GetComplianceItemById(id);

            if (complianceItem == null)
                return false;

            // GetComplianceItemById returns the stored instance, so Remove deletes that exact
            // entry.
            ComplianceItems.Remove(complianceItem);
            return true;
        }
        
        /// <summary>
        /// Updates a compliance item
        /// </summary>
        /// <param name="complianceItem">the compliance item to update</param>
        public bool UpdateComplianceItem(IComplianceItem complianceItem)
        {
            var item = GetComplianceItemById(complianceItem.Id);
            if (item == null)
                return false;
            
            // The stored instance is updated in place; false means no item had the id, and nothing
            // is added.
            item.CloneCopy(complianceItem, false);
            return true;
        }
        
        /// <summary>
        /// Adds a compliance item to the list of compliance items
        /// </summary>
        /// <param name="complianceItem">the compliance item to add</param>
        public bool AddComplianceItem(IComplianceItem complianceItem, bool ifParented)
        {
            if(ComplianceItems is null)
                ComplianceItems = new List<IComplianceItem>();

            // Without ifParented, the clone is added unconditionally, even if an item with the
            // same Id is already present.
            if (!ifParented)
            {
                ComplianceItems.Add(complianceItem.Clone());
                return true;
            }

            // With ifParented, the item is added only when its parent is another compliance item
            // already in the list; an item parented to a job, company or other table returns
            // false. Example: ParentTableId ComplianceItem with ParentRecordId 12 is added only if
            // item 12 exists.
            if (complianceItem.ParentTableId == DramevioTableId.ComplianceItem)
            {
                foreach (var item in ComplianceItems)
                {
                    if (item.Id == complianceItem.ParentRecordId)
                    {
                        ComplianceItems.Add(complianceItem.Clone());
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Removes a reference from the list of References.
        /// </summary>
        /// <param name="reference">the value to remove</param>
        public bool RemoveReference(IReference reference)
        {
            if (!(References?.Count > 0))
                return false;

            // Removes the last entry with the reference's Id and reports whether one was found.
            for (var i = References.Count - 1; i >= 0; i--)
            {
                if (References[i].Id == reference.Id)
                {
                    References.Remove(References[i]);
                    return true;
                }
            }

            return false;
        }

        public void UpdateEndDate(DateTime newEndDate)
        {
            if (Jobs != null)
            {
                foreach (var job in Jobs)
                {
                    // Every loaded job and placement gets the same end date, with no filtering by
                    // id.
                    job.EndDate = newEndDate;
                }
            }

            if (Placements != null)
            {
                foreach (var placement in Placements)
                {
                    placement.EndDate = newEndDate;
                }
            }
        }

        public ICollection<int> GetAllApplicantIds()
        {
            //We can't just use one list, we will need to get them all
            var applicantIds = new List<int>();

            if (PlacementCount > 0)
            {
                applicantIds.AddRange(Placements.Select(pl => pl.PersonId));
            }

            if (SubmissionLevels?.Count > 0)
            {
                applicantIds.AddRange(SubmissionLevels.Select(sub => sub.PersonId));
            }

            // A person with both a placement and a submission, or several of either, appears once.
            // Example: placement people 5 and 7 plus submission people 7 and 9 give 5, 7 and 9.
            return applicantIds.Distinct().ToList();
        }

        #endregion //Methods

        #region private methods
        /// <summary>
        /// Worker for UpdateItemsForPerson: it first drops the person's current values together
        /// with their linked documents, then appends clones of all the supplied values and
        /// documents.
        /// </summary>
        private void CustomFieldValuesAndAttachments(
            int personId,
            IReadOnlyCollection<IUserFieldValue> customFieldValues,
            IReadOnlyCollection<IDocument> customFieldDocuments)
        {
            //Remove any fields and attachments already set on this person
            if (CustomFieldValues != null)
            {
                //Loop backwards so we don't have issues with removing from the list
                for (var i = CustomFieldValues.Count - 1; i >= 0; i--)
                {
                    var userFieldValue = CustomFieldValues[i];

                    if (userFieldValue.RecordId != personId) continue;
                    
                    // Documents are removed while the value is still at hand, since the link is
                    // the value's Id; once the value is gone its documents could not be found this
                    // way.
                    if (CustomFieldDocuments != null)
                    {
                        //Loop backwards so we don't have issues with removing from the list
                        for (var j = CustomFieldDocuments.Count - 1; j >= 0; j--)
                        {
                            var document = CustomFieldDocuments[j];

                            if (document.RecordId == userFieldValue.Id)
                                CustomFieldDocuments.Remove(document);
                        }
                    }
                        
                    // Removing by index order from the end keeps the indices of the entries not
                    // yet visited valid.
                    CustomFieldValues.Remove(userFieldValue);
                }
            }
            
            //Add the new field values and documents
            if (customFieldValues != null)
            {
                if (CustomFieldValues == null)
                    CustomFieldValues = new List<IUserFieldValue>();
                
                // The supplied collections are taken whole; entries for other people in them would
                // be added too.
                foreach (var userFieldValue in customFieldValues)
                {
                    CustomFieldValues.Add(userFieldValue.Clone());
                }
            }

            if (customFieldDocuments != null)
            {
                if (CustomFieldDocuments == null)
                    CustomFieldDocuments = new List<IDocument>();
                
                foreach (var document in customFieldDocuments)
                {
                    CustomFieldDocuments.Add(document.Clone());
                }
            }
        }
        
        /// <summary>
        /// Keeps CustomFieldDocuments in step with one value's DocumentCount and its first document
        /// by removing, adding or updating the single document linked to that value.
        /// </summary>
        private void UpdateCustomFieldValueDocument(IUserFieldValue customFieldValue)
        {
            //If there is 1 or more document, then there should be a list of documents
            if (customFieldValue.DocumentCount > 0 && CustomFieldDocuments == null)
                CustomFieldDocuments = new List<IDocument>();

            // Looked up by person and field, which finds the first stored value for them and its
            // first linked document; null when no document list exists.
            var existingFieldDocument = GetCustomFieldAttachment(customFieldValue.RecordId, customFieldValue.UserFieldId);

            //If the custom field no longer has a document, and there is a document for it stored in the list, remove it
            if (customFieldValue.DocumentCount == 0)
            {
                // With a DocumentCount of 0 and a document found, the list must exist, because the
                // lookup returned non-null.
                if(existingFieldDocument != null)
                    CustomFieldDocuments.Remove(existingFieldDocument);
            }
            else
            {
                //If there is not a document existing, then add it
                if (existingFieldDocument == null)
                {
                    //If we have a document, it will be at index 0
                    customFieldValue.Documents[0].RecordId = customFieldValue.Id;
                    // The supplied document's RecordId is set to the value's Id before cloning.
                    // The caller's document object changes as well, and the stored clone is linked
                    // to the value.
                    CustomFieldDocuments.Add(customFieldValue.Documents[0].Clone());

                    return;
                }

                //Otherwise, if the document already exists, update it
                //Instead of replacing the existing document with the one supplied, we need to copy the changed fields onto the existing document
                
                //The old document is still the same old one, and can't be replaced
                existingFieldDocument.Id = customFieldValue.Documents[0].Id;

                //An update event will update these and might change them
                existingFieldDocument.FileDateTime = customFieldValue.Documents[0].FileDateTime;
                // The existing instance is updated in place, so anything else holding it sees the
                // new id, date, name, file name and file id.
                existingFieldDocument.Name = customFieldValue.Documents[0].Name;
                existingFieldDocument.FileName = customFieldValue.Documents[0].FileName;
                existingFieldDocument.DocumentFileId = customFieldValue.Documents[0].DocumentFileId;
                existingFieldDocument.DocumentFileId = customFieldValue.Documents[0].DocumentFileId;
            }
        }
        
        private void UpdateReferencesForPerson(int personId, IEnumerable<IReference> newReferences)
        {
            //Remove any references already set on this person
            if (References != null)
            {
                //Loop backwards so we don't have issues with removing from the list
                for (var i = References.Count - 1; i >= 0; i--)
                {
                    var reference = References[i];

                    // Removes every reference of the person before the new ones are added;
                    // iterating from the end keeps earlier indices valid after each removal.
                    if (reference.PersonId == personId)
                        References.Remove(reference);
                }
            }
            
            //Add the new references
            if (newReferences != null)
            {
                if (References == null)
                    References = new List<IReference>();
                
                foreach (var reference in newReferences)
                {
                    // References are stored as clones, unlike UpdateReference, which stores its
                    // argument.
                    References.Add(reference.Clone());
                }
            }
        }
        
        private bool IsGlobal(IComplianceItem item)
        {
            // Any item parented to Unassigned counts as global, whatever its ParentRecordId.
            return item.ParentTableId == DramevioTableId.Unassigned;
        }

        private bool IsCompany(IComplianceItem item, int? companyId)
        {
            return item.ParentTableId == DramevioTableId.Company && item.ParentRecordId == companyId;
        }

        private bool IsJobFunction(IComplianceItem item, int? jobFunctionListItemId)
        {
            // A null id matches no item, so a job without a job function gets no job-function
            // items.
            if (jobFunctionListItemId == null)
                return false;

            return item.ParentTableId == DramevioTableId.JobFunctionListItem && item.ParentRecordId == jobFunctionListItemId;
        }

        private bool IsJob(IComplianceItem item, int jobId)
        {
            return item.ParentTableId == DramevioTableId.Jobs && item.ParentRecordId == jobId;
        }
        
        private bool IsJobFunctionSubjectToCompliance(int? jobFunctionListItemId)
        {
            // Global items make any job function subject, even when the id is null.
            if (HasGlobalCompliance)
                return true;

            if (jobFunctionListItemId == null)
                return false;

            return HasComplianceItemsForRecordTableId(DramevioTableId.JobFunctionListItem, jobFunctionListItemId);
        }
        
        private bool IsJobSubjectToCompliance(int jobId, int? jobFunctionListItemId)
        {
            // The checks widen from global to job function to the job itself. Example: with no
            // global items, job 4 of function 9 is subject if any item is parented to
            // JobFunctionListItem/9 or to Jobs/4.
            if (HasGlobalCompliance || IsJobFunctionSubjectToCompliance(jobFunctionListItemId))
                return true;

            return HasComplianceItemsForRecordTableId(DramevioTableId.Jobs, jobId);
        }
        
        private bool IsCompanySubjectToCompliance(int? companyId)
        {
            // Global items do not make a company subject here, although
            // GetComplianceItemsForCompany does include them in its list.
            return companyId != null && HasComplianceItemsForRecordTableId(DramevioTableId.Company, companyId);
        }
    
        private bool HasComplianceItemsForRecordTableId(DramevioTableId tableId, int? recordId)
        {
            // A null record id or a null list means no items. Otherwise the first item with the
            // same parent table and record ends the scan.
            if (recordId == null || ComplianceItems == null)
                return false;

            foreach (var complianceItem in ComplianceItems)
            {
                if (complianceItem.ParentTableId == tableId && complianceItem.ParentRecordId == recordId)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the compliance item and all the sub items that are nested under it.
        /// </summary>
        /// <param name="item">the compliance item to start with</param>
        /// <returns>a list of compliance items</returns>
        private IEnumerable<IComplianceItem> GetComplianceItemBranch(IComplianceItem item)
        {
            // Walks the tree level by level. levels[0] holds the start item, and each pass puts
            // the children of every item in levels[index] into levels[index + 1]. A child is an
            // item parented to ComplianceItem whose ParentRecordId equals the current item's Id.
            var levels = new List<List<IComplianceItem>> { new List<IComplianceItem> { item } };
            var index = 0;

            while (true)
            {
                bool hit = false;

                foreach (var indexItem in levels[index])
                {
                    foreach (var compliance in ComplianceItems)
                    {
                        if (compliance.ParentTableId == DramevioTableId.ComplianceItem
                            && compliance.ParentRecordId == indexItem.Id)
                        {
                            // The next level is created only when its first child is found, so a
                            // pass with no children leaves levels unchanged.
                            if (levels.Count <= index + 1)
                                levels.Add(new List<IComplianceItem>());
                            levels[index + 1].Add(compliance);
                            hit = true;
                        }
                    }
                }

                // A pass that finds no children ends the walk, and every level gathered so far is
                // complete.
                if (!hit)
                    break;

                index += 1;
            }

            // The levels are flattened in order. Example: item 10 with children 11 and 12, and 13
            // under 11, gives levels [10], [11, 12], [13] and the result 10, 11, 12, 13.
            return levels.SelectMany(indexItem => indexItem).ToList();
        }
        #endregion //private methods
    }
}
