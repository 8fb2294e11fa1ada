using System;
using System.Collections.Generic;
using System.Transactions;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Super manager for communications
    /// </summary>
    public class CommunicationSuperManager : BaseSuperManager, ICommunicationSuperManager
    {
        /// <summary>
        /// Both created lazily on first use of the matching property, so they pick up the user and
        /// data proxies held by the base class.
        /// </summary>
        private ICommunicationManager _communicationManager;
        private ICommunicationLinkManager _communicationLinkManager;
        /// <summary>
        /// Injected through the constructor and never replaced, unlike the two lazily created
        /// managers above.
        /// </summary>
        private readonly ICommunicationMethodManager _communicationMethodManager;
        private readonly IRecordTableAssociationManager _recordTableAssociationManager;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CommunicationSuperManager() : this(null, (IDataProxy)null)
        {
        }

        /// <summary>
        /// CommunicationSuperManager constructor
        /// </summary>
        public CommunicationSuperManager(IUserProxy userProxy, IDataProxy dataProxy) : this(new CommunicationMethodManager(userProxy, dataProxy), IoC.Resolve<IRecordTableAssociationManager>(), userProxy, dataProxy)
        {
        }

        /// <summary>
        /// CommunicationSuperManager constructor
        /// </summary>
        public CommunicationSuperManager(ICommunicationMethodManager communicationMethodManager, IRecordTableAssociationManager recordTableAssociationManager) : this(communicationMethodManager, recordTableAssociationManager, null, null, Ixledor.Common.Lib.Enums.ManagerOptionMode.FullTrusted)
        {
        }

        /// <summary>
        /// CommunicationSuperManager constructor
        /// </summary>
        public CommunicationSuperManager(ICommunicationMethodManager communicationMethosManager, IRecordTableAssociationManager recordTableAssociationManager, IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null) : base(userProxy, dataProxy, managerOptionMode)
        {
            // The parameter name is spelled differently from the field; the constructor only
            // assigns it and does no null check.
            _communicationMethodManager = communicationMethosManager;
            _recordTableAssociationManager = recordTableAssociationManager;
        }

        /// <summary>
        /// Gets the communication manager
        /// </summary>
        public ICommunicationManager CommunicationManager => _communicationManager ?? (_communicationManager = new CommunicationManager(UserProxy, DataProxy));

        /// <summary>
        /// Gets the communication link manager
        /// </summary>
        public ICommunicationLinkManager CommunicationLinkManager => _communicationLinkManager ?? (_communicationLinkManager = new CommunicationLinkManager(UserProxy, DataProxy));

        /// <summary>
        /// Communication method manager
        /// </summary>
        public ICommunicationMethodManager CommunicationMethodManager => _communicationMethodManager;

        /// <summary>
        /// Record table association manager
        /// </summary>
        public IRecordTableAssociationManager RecordTableAssociationManager => _recordTableAssociationManager;

        /// <summary>
        /// Gets all loaded methods of a given table ID
        /// </summary>
        /// <param name="tableId">Table ID which to find methods for check for</param>
        /// <param name="recordType">Record Type which to find methods for check for</param>
        public ICollection<ICommunicationMethod> GetMethodsForTableIdAndRecordType(DramevioTableId tableId, CommunicationMethodRecordType recordType)
        {
            // A new list is built on each call, so callers can change it without touching the
            // manager's cached items. If nothing matches, the list is empty, never null.
            var foundMethods = new List<ICommunicationMethod>();

            foreach (ICommunicationMethod communicationMethod in _communicationMethodManager.Items)
            {
                // The association check is made against the communication method table, which asks
                // whether this method is linked to the requested table. Only methods already
                // loaded in the method manager are considered.
                if (_recordTableAssociationManager.IsAssociatedToRecord(DramevioTableId.CommunicationMethod, communicationMethod.Id, tableId))
                {
                    if (communicationMethod.RecordType == recordType)
                    {
                        // Inactive methods are left out even when they match on table and record
                        // type.
                        if (communicationMethod.RecordStatus == RecordStatus.Active)
                        {
                            foundMethods.Add(communicationMethod);
                        }
                    }
                }
            }

            return foundMethods;
        }

        /// <summary>
        /// Adds a communication and it's links
        /// </summary>
        /// <param name="communication">Communication to add</param>
        /// <param name="recordLinks">Links to add</param>
        public bool AddCommunication(ICommunication communication, List<ITableRecordId> recordLinks)
        {
            // The communication insert and its links share one ReadCommitted transaction, so
            // returning false here leaves nothing half written by this call.
            return ExecuteIntoTransaction(() =>
            {
                var communicationWorkSpace = CommunicationManager.CreateWorkSpaceForInsert(communication);
                // The communication has to be committed first, because its Id is copied into each
                // link below.
                if (communicationWorkSpace.Commit(true) == false)
                {
                    return false;
                }

                // The recordLinks list must not be null; an empty list adds only the
                // communication.
                foreach (var recordLink in recordLinks)
                {
                    var communicationLinkWorkspace = CommunicationLinkManager.CreateWorkSpaceForInsert();

                    // Each link workspace has its Item filled in here and is committed before the
                    // next link.
                    communicationLinkWorkspace.Item.CommunicationId = communicationWorkSpace.Item.Id;
                    communicationLinkWorkspace.Item.TableId = recordLink.TableId;
                    communicationLinkWorkspace.Item.RecordId = recordLink.RecordId;
                    // The primary flag on the record link becomes the link's default base type
                    // flag.
                    communicationLinkWorkspace.Item.IsDefaultBaseType = recordLink.IsPrimary;

                    if (communicationLinkWorkspace.Commit(true) == false)
                    {
                        return false;
                    }
                }

                return true;
            }, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "AddCommunication");
        }

        /// <summary>
        /// Updates link data
        /// </summary>
        /// <param name="communication">Communication which to handle</param>
        /// <param name="communicationLinkId">Communication link ID</param>
        /// <param name="isDefault">Default value</param>
        /// <param name="extension">Extension</param>
        /// <param name="isDefaultSms">SMS default value</param>
        /// <remarks>Updates link data and handles soft enforcing of SMS default setting</remarks>
        /// <returns>True if successful update</returns>
        public bool UpdateLinkData(ICommunication communication, int communicationLinkId, bool isDefault, string extension, bool isDefaultSms)
        {
            // The link is stored first, so the in-memory changes below only happen after a
            // successful update.
            if (CommunicationLinkManager.UpdateLinkData(communicationLinkId, isDefault, extension, isDefaultSms) == false)
            {
                return false;
            }

            // This keeps one SMS default per record, but only in memory: loaded communications for
            // the same table and record lose their SMS default flag. Unloaded rows are not touched
            // here.
            if (isDefaultSms)
            {
                // Update the loaded items
                foreach (var loadedCommunication in CommunicationManager.Items)
                {
                    // The communication being set is excluded by Id, so its own flag is left
                    // alone.
                    if (loadedCommunication.Id != communication.Id && loadedCommunication.TableId == communication.TableId && loadedCommunication.RecordId == communication.RecordId && loadedCommunication.IsDefaultSms)
                    {
                        loadedCommunication.IsDefaultSms = false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the first communication workspace of a given method on the client
        /// </summary>
        /// <param name="methodType">Method type</param>
        /// <param name="isSms">Determines if we need to check for SMS or all method types</param>
        public IWorkspace<ICommunication> GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType methodType, bool isSms = false)
        {
            // Workspaces are checked in their stored order, and the first one that matches is
            // returned. If none match, the result is null.
            foreach (var communicationWorkspace in CommunicationManager.WorkSpaces)
            {
                if (communicationWorkspace.Item.RecordType == methodType)
                {
                    // For SMS the communication's method must also be able to receive SMS.
                    // Non-matching workspaces are skipped, and the search carries on.
                    if (isSms)
                    {
                        // The result of ItemById is used without a null check, so the method has
                        // to be loaded already.
                        var communicationMethod = CommunicationMethodManager.ItemById(communicationWorkspace.Item.CommunicationMethodId);

                        if (!communicationMethod.CanReceiveSms)
                        {
                            continue;
                        }

                        return communicationWorkspace;
                    }

                    return communicationWorkspace;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the number of communications of the given type
        /// </summary>
        /// <param name="item">Communication to to return the amount</param>
        public int NumberOfThisType(ICommunication item)
        {
            var numberOfThisType = 0;

            // Communications are grouped by record type and by whether their method can receive
            // SMS. For example, two phone numbers, one SMS capable, each count 1.
            var isSmsIconType = CommunicationMethodManager.ItemCanReceiveSms(item.CommunicationMethodId);

            foreach (var communication in CommunicationManager.Items)
            {
                // The item passed in is counted too when it is among the loaded items.
                if (communication.RecordType == item.RecordType)
                {
                    var communicationIsSMSIconType = CommunicationMethodManager.ItemCanReceiveSms(communication.CommunicationMethodId);

                    if (communicationIsSMSIconType == isSmsIconType) 
                    {
                        numberOfThisType++;
                    }
                }
            }

            return numberOfThisType;
        }

        /// <summary>
        /// Checks if methods are loaded for a given table ID
        /// </summary>
        /// <param name="tableId">Table ID which to check methods for</param>
        public void CheckMethodsLoaded(DramevioTableId tableId)
        {
            // If association items already exist for the table, no load is needed.
            if (RecordTableAssociationManager.HasItemsForTableId(tableId))
            {
                return;
            }

            // The load-once flag keeps a table with no associations from being selected again on
            // every call.
            if (!RecordTableAssociationManager.HasLoadedByTableId(tableId))
            {
                RecordTableAssociationManager.SelectByTableId(tableId);
            }
        }
    }
}
