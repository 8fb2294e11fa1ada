/*
 * Manages a set of communication records, such as telephone, email and URL entries, and answers
 * questions about them from the loaded Items. The Default* properties and the flag helpers only
 * read and change these in-memory items. The Select methods query the DAO, casting enum filters to
 * integers, and the adaptor turns the results into ICommunication objects. CommitCommunication
 * uses both: it finds the record's default entry in Items, then inserts, updates or deletes it
 * through a workspace commit.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class CommunicationManager : BaseBusinessObjectManager<ICommunication, Communication, ICommunicationSelectDto, ICommunicationDto>, ICommunicationManager
    {
        /// <summary>
        /// Parameterless form that builds its own DAO and adaptor and fixes lazy loading as the
        /// mode, where the other forms take the mode from the caller.
        /// </summary>
        public CommunicationManager()
            : this(new CommunicationDao(), new CommunicationAdaptor(), ManagerOptionMode.LazyLoading)
        {
            _dao = (ICommunicationDao)Dao;
        }

        public CommunicationManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
            : this(new CommunicationDao(dataProxy), new CommunicationAdaptor(), managerOptionMode)
        {
            _dao = (ICommunicationDao)Dao;
        }

        public CommunicationManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
            : this(new CommunicationDao(dataProxy), new CommunicationAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (ICommunicationDao)Dao;
        }

        public CommunicationManager(ICommunicationDao dao, ICommonWorkspaceAdaptor<ICommunication, ICommunicationSelectDto, ICommunicationDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) 
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Every constructor chain ends here, so each instance gets TableId 69 and a _dao typed
            // as the communication DAO, which the typed queries below need.
            TableId = 69;
        }

        private ICommunicationDao _dao;

        public string DefaultTelephone
        {
            get
            {
                // Count zero gives null without querying. Telephone items are ranked default
                // first, then by CanReceiveSms ascending, so among equals a number that cannot
                // receive SMS comes before one that can. For example, two non-default phones, A
                // with SMS and B without, yield B. OrderBy is stable, so Items order settles the
                // remaining ties. With no telephone items the null-conditional gives null.
                return Count == 0
                           ? null
                           : Items.Where(obj => obj.RecordType == CommunicationMethodRecordType.Telephone).OrderByDescending(obj => obj.IsDefaultBaseType).ThenBy(obj => obj.CanReceiveSms).FirstOrDefault()?.Content;
            }
        }

        public string DefaultTelephoneExtension
        {
            get
            {
                // Uses the same ranking as DefaultTelephone, so the extension belongs to the same
                // item as that number; the two queries must be changed together.
                return Count == 0
                               ? null
                               : Items.Where(obj => obj.RecordType == CommunicationMethodRecordType.Telephone).OrderByDescending(obj => obj.IsDefaultBaseType).ThenBy(obj => obj.CanReceiveSms).FirstOrDefault()?.Extension;
            }
        }

        public string DefaultMobile
        {
            get
            {
                // Only SMS-capable telephones count. A default one is returned at once, and
                // otherwise the first in Items order is kept. So [A, B default] gives B, and [A,
                // B] gives A. Empty Items or no match gives null.
                string mobileFirst = null;
                foreach (var com in Items)
                {
                    if (com.RecordType == CommunicationMethodRecordType.Telephone && com.CanReceiveSms)
                    {
                        if (com.IsDefaultBaseType)
                        {
                            return com.Content;
                        }
                        else if (mobileFirst == null)
                        {
                            mobileFirst = com.Content;
                        }
                    }
                }
                return mobileFirst;
            }
        }

        public string DefaultEmail
        {
            get
            {
                // Same pattern as DefaultMobile for email entries: the first default wins, then
                // the first email in Items order, else null.
                string emailFirst = null;
                foreach (var com in Items)
                {
                    if (com.RecordType == CommunicationMethodRecordType.Email)
                    {
                        if (com.IsDefaultBaseType)
                        {
                            return com.Content;
                        }
                        else if (emailFirst == null)
                        {
                            emailFirst = com.Content;
                        }
                    }
                }
                return emailFirst;
            }
        }

        public string DefaultUrl
        {
            get
            {
                // Same pattern for URL entries: a default one returns at once, otherwise the first
                // URL seen is kept.
                string urlFirst = null;
                foreach (var com in Items)
                {
                    if (com.RecordType == CommunicationMethodRecordType.Url)
                    {
                        if (com.IsDefaultBaseType)
                        {
                            return com.Content;
                        }
                        else if (urlFirst == null)
                        {
                            urlFirst = com.Content;
                        }
                    }
                }
                return urlFirst;
            }
        }

        public ICommunication SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<ICommunication> Select(DramevioTableId tableId, int recordId)
        {
            // The enum table id is cast to int for the DAO.
            return RunToListAdaptor(() => _dao.Select(tableId: (int) tableId, recordId: recordId));
        }

        public ICollection<ICommunication> SelectByContent(IEnumerable<string> searchContentList)
        {
            // All terms are flattened into one ','-delimited string, so the DAO receives a single
            // argument however many terms are given.
            var searchContentListString = searchContentList.ToDelimitedString(',');
            return RunToListAdaptor(() => _dao.SelectByContent(searchContentListString));
        }

        public ICollection<ICommunication> SelectByContent(string searchContent)
        {
            // Wraps the single term in a list so that both overloads take the same path to the
            // DAO.
            return SelectByContent(new List<string> {searchContent});
        }

        public ICollection<ICommunication> Select(DramevioTableId? tableId = null, int? recordId = null, CommunicationMethodRecordType? recordType = null, CommunicationMethodSystemType? systemType = null)
        {
            // A filter left null is passed to the DAO as null. Set filters are cast: record type
            // to byte?, table id and system type to int?.
            return RunToListAdaptor(() => _dao.Select(tableId: tableId.HasValue ? (int?) tableId : null,
                recordId: recordId,
                recordType: recordType.HasValue ? (byte?) recordType : null,
                systemType: systemType.HasValue ? (int?) systemType : null));
        }

        public bool CommitCommunication(DramevioTableId tableId, int recordId, int communicationMethodId,
        CommunicationMethodRecordType recordType, CommunicationMethodSystemType systemType,
        string content, string extension = null)
        {
            // Only the loaded Items are searched, and only for the default entry of this exact
            // table, record, record type and system type. A matching entry that is not the default
            // is not picked up.
            ICommunication communication = Items.FirstOrDefault(item => item.TableId == tableId && item.RecordId == recordId
            && item.RecordType == recordType && item.SystemType == systemType && item.IsDefaultBaseType);
            if (communication == null)
            {
                // Nothing stored and nothing to store counts as success.
                if (string.IsNullOrWhiteSpace(content))
                {
                    return true;
                }

                // A new entry is flagged default and carries InsertSingleLink to the owning record
                // with the given extension; AfterCloneWorkspace hands this link on to the
                // workspace copy.
                communication = new Communication
                {
                    TableId = tableId,
                    RecordId = recordId,
                    RecordType = recordType,
                    SystemType = systemType,
                    IsDefaultBaseType = true,
                    InsertSingleLink = new CommunicationLink { TableId = tableId, RecordId = recordId, IsDefaultBaseType = true, Extension = extension }
                };

            }
            else if (string.IsNullOrWhiteSpace(content))
            {
                // Blank content on an existing default entry deletes it, and the result of the
                // delete commit is returned.
                return CreateWorkSpaceForDelete(communication).Commit(true);
            }

            // Reached for both new and existing entries. Content, extension and method id are
            // overwritten, then saved through a workspace, and the commit result becomes the
            // return value.
            communication.Content = content;
            communication.Extension = extension;

            communication.CommunicationMethodId = communicationMethodId;
            if (!CreateWorkSpace(communication).Commit(true))
            {
                return false;
            }

            return true;
        }

        public bool HasDefaultForBaseType(CommunicationMethodRecordType methodRecordType)
        {
            foreach (ICommunication item in Items)
            {
                // Returns true as soon as any item of the given record type has IsDefaultBaseType
                // set. A record type other than Email, Url or Telephone matches no case, so the
                // method returns false.
                switch (methodRecordType)
                {
                    case CommunicationMethodRecordType.Email:
                        if (item.RecordType == CommunicationMethodRecordType.Email && item.IsDefaultBaseType)
                        {
                            return true;
                        }
                        break;
                    case CommunicationMethodRecordType.Url:
                        if (item.RecordType == CommunicationMethodRecordType.Url && item.IsDefaultBaseType)
                        {
                            return true;
                        }
                        break;
                    case CommunicationMethodRecordType.Telephone: 
                        if (item.RecordType == CommunicationMethodRecordType.Telephone && item.IsDefaultBaseType)
                        {
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        public ICommunication ItemByContent(ICommunication communication)
        {
            // Null or empty content gives null at once, before any item is scanned.
            if (string.IsNullOrEmpty(communication.Content))
            {
                return null;
            }

            // Content is compared with spaces removed and upper-cased, so "01 23" and "0123"
            // match.
            var contentToSearch = communication.Content.Replace(" ", "").ToUpper();

            foreach (ICommunication item in Items)
            {
                // The item passed in is skipped by Id, so it never matches itself.
                if (item.Id == communication.Id)
                {
                    continue;
                }

                if ((item.Content ?? "").Replace(" ", "").ToUpper().Equals(contentToSearch, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    // When the given item has an extension, a match must also have one that equals
                    // it ignoring case, with spaces removed only from the stored extension. When
                    // it has none, extensions are ignored and the first content match is returned.
                    if (!string.IsNullOrEmpty(communication.Extension))
                    {
                        if (string.IsNullOrEmpty(item.Extension))
                        {
                            continue;
                        }

                        if (!(item.Extension ?? "").Replace(" ", "").ToUpper().Equals(communication.Extension, System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            continue;
                        }
                    }
                    return item;
                }
            }
            return null;
        }

        public bool CanUpdateDefault(ICommunication item, CommunicationMethodRecordType methodRecordType)
        {
            // A new item gives true only if its type already has a default. A saved item gives
            // true if another item of the type is the default, or if none is. It gives false only
            // when it is, by Id, the sole default: saved item 5 as the only default phone gives
            // false, but with item 7 also default it gives true.
            if (item.IsNew)
            {
                if (HasDefaultForBaseType(methodRecordType))
                {
                    return true;
                }
            }
            else
            {
                bool defaultFlagExists = false;
                foreach (ICommunication communication in Items)
                {
                    if (communication.RecordType == methodRecordType)
                    {
                        if (communication.IsDefaultBaseType)
                        {
                            defaultFlagExists = true;
                        }

                        if (communication.Id != item.Id && communication.IsDefaultBaseType)
                        {
                            return true;
                        }
                    }
                }

                if (!defaultFlagExists)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasItemWithDefaultSms(int excludeItemId)
        {
            // Any item other than excludeItemId with IsDefaultSms set counts, whatever its record
            // type.
            foreach (ICommunication communication in Items)
            {
                if (communication.Id == excludeItemId)
                    continue;

                if (communication.IsDefaultSms)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the flag before clearing the others. Saved items are matched by Id and new items
        /// by reference, so this item stays flagged and other new items are cleared.
        /// </summary>
        public void MarkAsDefault(ICommunication communication)
        {
            communication.IsDefaultBaseType = true;
            foreach (ICommunication item in Items)
            {
                if (IsOtherOfSameType(item, communication))
                {
                    item.IsDefaultBaseType = false;
                }
            }
        }

        public void MarkAsDefaultSms(ICommunication communication)
        {
            // Only a telephone gets the SMS flag, but the loop still clears the flag on the other
            // items of the same record type, whatever that type is.
            if (communication.RecordType == CommunicationMethodRecordType.Telephone)
            {
                communication.IsDefaultSms = true;
            }
            foreach (ICommunication item in Items)
            {
                if (IsOtherOfSameType(item, communication))
                {
                    item.IsDefaultSms = false;
                }
            }
        }

        /// <summary>
        /// True for an item of the same record type that is not the given one: saved items are
        /// matched by Id and new items by reference.
        /// </summary>
        private static bool IsOtherOfSameType(ICommunication item, ICommunication communication)
        {
            return (item.IsNew ? !ReferenceEquals(item, communication) : item.Id != communication.Id) && communication.RecordType == item.RecordType;
        }

        public ICommunication SelectFirstOrDefault(
        DramevioTableId tableId,
        int recordId,
        CommunicationMethodRecordType methodType)
        {
            // Table id and method type are cast to int for the DAO.
            return RunToAdaptor(() => _dao.SelectFirstOrDefault((int)tableId, recordId, (int)methodType));
        }

        /// <summary>
        /// The workspace's copy leaves out references, so the link a new communication is inserted
        /// with is handed on to it.
        /// </summary>
        protected override void AfterCloneWorkspace(ICommunication workSpaceItem, ICommunication sourceItem)
        {
            workSpaceItem.InsertSingleLink = sourceItem.InsertSingleLink;
        }

        #region abstract implementation

        protected override IBaseDataValidator<ICommunication> GetDataValidator()
        {
            // The validator is built with this manager as its argument.
            return new CommunicationValidator(this);
        }

        #endregion
    }
}
