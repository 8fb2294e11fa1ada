/*
 * Keeps an in-memory cache of marketing data for applicant, contact and company records, with one
 * dictionary per table keyed by record id. Callers set CommunicationType first, then either load
 * ids directly through the LoadXxxData overloads or queue (table, record) pairs with
 * AddPreLoadIdentifiers and fetch them all at once with LoadPreloadedItems. Both paths group the
 * ids by table and make a single MarketingCleansedDataSelect call, then store each returned record
 * in the dictionary picked by its own TableId. When overwrite is false, ids already in the cache
 * are left out of the fetch.
 */
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class MarketingDataRecordManager : Interfaces.BusinessLogic.IMarketingDataRecordManager
    {
        private readonly IDramevioCommonManager _dramevioManager;
        /// <summary>
        /// Pending (table, record) pairs queued by AddPreLoadIdentifiers; it stays null until the
        /// first add and is reset to null after LoadPreloadedItems runs.
        /// </summary>
        private List<ITableRecordId> _preLoadIdentifiers;

        public MarketingDataRecordManager()
        {
            _dramevioManager = IoC.Resolve<IDramevioCommonManager>();
        }

        public CommunicationMethodRecordType CommunicationType { get; set; }

        /// <summary>
        /// Returns true on every path, including when nothing was queued. Unlike LoadRecords, it
        /// does not check CommunicationType and passes the current value through as is.
        /// </summary>
        public bool LoadPreloadedItems(bool overwrite)
        {
            if (_preLoadIdentifiers == null)
            {
                return true;
            }

            List<int> applicantIds = null;
            List<int> contactIds = null;
            List<int> companyIds = null;

            foreach (var tableRecord in _preLoadIdentifiers)
            {
                // Example: with overwrite false and the queue [(Applicant,5), (Contact,7),
                // (Applicant,9)], where applicant 9 is already cached, this builds applicantIds
                // [5], contactIds [7], and leaves companyIds null.
                if (!overwrite && IsMarketingDataPresent(tableRecord.TableId, tableRecord.RecordId))
                {
                    continue;
                }

                // Pairs for any other table id are dropped here without an error, whereas
                // GetDictionaryForTableId throws for such ids.
                switch (tableRecord.TableId)
                {
                    case DramevioTableId.ApplicantRecord:
                        if (applicantIds == null)
                        {
                            applicantIds = new List<int>();
                        }

                        applicantIds.Add(tableRecord.RecordId);
                        break;

                    case DramevioTableId.ContactRecord:
                        if (contactIds == null)
                        {
                            contactIds = new List<int>();
                        }

                        contactIds.Add(tableRecord.RecordId);
                        break;

                    case DramevioTableId.CompanyRecord:
                        if (companyIds == null)
                        {
                            companyIds = new List<int>();
                        }

                        companyIds.Add(tableRecord.RecordId);
                        break;
                }
            }

            LoadMarketingDataRecords(applicantIds, contactIds, companyIds);
            // Clearing the queue means a second call returns at once instead of fetching the same
            // ids again.
            _preLoadIdentifiers = null;

            return true;
        }

        public void AddPreLoadIdentifiers(DramevioTableId tableId, int recordId)
        {
            // The duplicate check is a linear scan of the queue, so queuing n distinct pairs costs
            // O(n²) comparisons in total.
            var isPresent = IsPreLoadIdentifierPresent(tableId, recordId);

            if (_preLoadIdentifiers == null)
            {
                _preLoadIdentifiers = new List<ITableRecordId>();
            }

            if (!isPresent)
            {
                var tableRecord = IoC.Resolve<ITableRecordId>();
                tableRecord.TableId = tableId;
                tableRecord.RecordId = recordId;
                _preLoadIdentifiers.Add(tableRecord);
            }
        }

        public bool LoadApplicantData(int applicantId, bool overwrite)
        {
            var records = new[] { applicantId };
            return LoadApplicantData(records, overwrite);
        }

        public bool LoadContactData(int contactId, bool overwrite)
        {
            var records = new[] { contactId };
            return LoadContactData(records, overwrite);
        }

        public bool LoadCompanyData(int companyId, bool overwrite)
        {
            var records = new[] { companyId };
            return LoadCompanyData(records, overwrite);
        }

        public bool LoadApplicantData(IEnumerable<int> applicantIds, bool overwrite)
        {
            return LoadRecords(DramevioTableId.ApplicantRecord, applicantIds, overwrite);
        }

        public bool LoadContactData(IEnumerable<int> contactIds, bool overwrite)
        {
            return LoadRecords(DramevioTableId.ContactRecord, contactIds, overwrite);
        }

        public bool LoadCompanyData(IEnumerable<int> applicantIds, bool overwrite)
        {
            return LoadRecords(DramevioTableId.CompanyRecord, applicantIds, overwrite);
        }

        /// <summary>
        /// Returns null when the record id is not cached. It throws, through
        /// GetDictionaryForTableId, for a table other than applicant, contact or company.
        /// </summary>
        public IMarketingData GetMarketingData(DramevioTableId tableId, int recordId)
        {
            var dictionary = GetDictionaryForTableId(tableId);

            return !dictionary.ContainsKey(recordId) ? null : dictionary[recordId];
        }

        private bool LoadRecords(DramevioTableId tableId, IEnumerable<int> recordIds, bool overwrite)
        {
            // Only Email and Telephone are accepted. Every other value, including the enum's
            // default, throws before any fetch.
            if (CommunicationType != CommunicationMethodRecordType.Email && CommunicationType != CommunicationMethodRecordType.Telephone)
            {
                throw new Exception("MarketingDataRecordManager CommunicationType must be set");
            }

            // A List<int> argument is used as the same object rather than copied. Any other
            // sequence is materialised once, so it is not enumerated again below.
            var recordIdList = (recordIds as List<int>) ?? recordIds.ToList();

            if (!overwrite)
            {
                var missingRecords = new List<int>();

                foreach (var recordId in recordIdList)
                {
                    if (IsMarketingDataPresent(tableId, recordId))
                    {
                        continue;
                    }

                    missingRecords.Add(recordId);
                }

                recordIdList = missingRecords;
            }

            // Only the list for the requested table is filled and the other two are passed as
            // null, so one method serves all three tables.
            var applicantIdList = tableId == DramevioTableId.ApplicantRecord ? recordIdList : null;
            var contactIdList = tableId == DramevioTableId.ContactRecord ? recordIdList : null;
            var companyIdList = tableId == DramevioTableId.CompanyRecord ? recordIdList : null;

            LoadMarketingDataRecords(applicantIdList, contactIdList, companyIdList);
            return true;
        }

        /// <summary>
        /// A record that is already cached is replaced, so a fetch with overwrite true refreshes
        /// the entry instead of failing on a duplicate key.
        /// </summary>
        private void AddMarketingDataRecord(IMarketingData record)
        {
            var dictionary = GetDictionaryForTableId(record.TableId);

            if (dictionary.ContainsKey(record.RecordId))
            {
                dictionary[record.RecordId] = record;
                return;
            }

            dictionary.Add(record.RecordId, record);
        }

        private Dictionary<int, IMarketingData> GetDictionaryForTableId(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.ApplicantRecord:
                    return _applicantMarketingData;
                case DramevioTableId.ContactRecord:
                    return _contactMarketingData;
                case DramevioTableId.CompanyRecord:
                    return _companyMarketingData;
            }

            throw new Exception("GetDictionaryForTableId parameter invalid.");
        }

        private bool IsPreLoadIdentifierPresent(DramevioTableId tableId, int recordId)
        {
            if (_preLoadIdentifiers == null)
            {
                return false;
            }

            foreach (var tableRecord in _preLoadIdentifiers)
            {
                if (tableRecord.TableId == tableId && tableRecord.RecordId == recordId)
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsMarketingDataPresent(DramevioTableId tableId, int recordId)
        {
            return GetMarketingData(tableId, recordId) != null;
        }

        private void LoadMarketingDataRecords(
            IEnumerable<int> applicantIdList,
            IEnumerable<int> contactIdList,
            IEnumerable<int> companyIdList)
        {
            // The records are routed by each record's own TableId rather than by the list its id
            // came from.
            var records = _dramevioManager.MarketingCleansedDataSelect(applicantIdList, contactIdList, companyIdList, CommunicationType);

            foreach (var record in records)
            {
                AddMarketingDataRecord(record);
            }
        }

        /// <summary>
        /// One cache per table, keyed by record id and shared by every load path; entries are only
        /// added or replaced, never removed.
        /// </summary>
        private readonly Dictionary<int, IMarketingData> _applicantMarketingData = new Dictionary<int, IMarketingData>();
        private readonly Dictionary<int, IMarketingData> _contactMarketingData = new Dictionary<int, IMarketingData>();
        private readonly Dictionary<int, IMarketingData> _companyMarketingData = new Dictionary<int, IMarketingData>();
    }
}
