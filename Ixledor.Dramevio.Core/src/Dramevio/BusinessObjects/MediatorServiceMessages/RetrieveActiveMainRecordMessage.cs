/*
 * Asks the receivers for the currently active main records of one or more tables and collects the
 * results they add. Receivers use IncludeX or IsTableIncluded to decide whether to respond, then
 * call AddItem.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class RetrieveActiveMainRecordMessage : BaseMediatorMessage
    {
        /// <summary>
        /// Set only by the constructors. A null array from the first constructor makes every
        /// include check throw ArgumentNullException.
        /// </summary>
        private readonly DramevioTableId[] _tableIds;
        private List<ICommonBusinessObject> _items;
        public RetrieveActiveMainRecordMessage(DramevioTableId[] tableIds, bool activeOnly = false)
        {
            ActiveOnly = activeOnly;
            _tableIds = tableIds;
        }
        public RetrieveActiveMainRecordMessage(DramevioTableId tableId, bool activeOnly = false)
        {
            ActiveOnly = activeOnly;
            _tableIds = new[] { tableId };
        }

        /// <summary>
        /// Each Include property is a linear search of the requested table ids.
        /// </summary>
        public bool IncludeApplicants => Array.IndexOf(_tableIds, DramevioTableId.Applicant) >= 0;

        public bool IncludeCompanies => Array.IndexOf(_tableIds, DramevioTableId.Company) >= 0;

        public bool IncludeContacts => Array.IndexOf(_tableIds, DramevioTableId.Contact) >= 0;

        public bool IncludeJobs => Array.IndexOf(_tableIds, DramevioTableId.Job) >= 0;

        public bool IncludePlacements => Array.IndexOf(_tableIds, DramevioTableId.Placement) >= 0;

        /// <summary>
        /// Created on first read, so AddItem always has a list to add to.
        /// </summary>
        public List<ICommonBusinessObject> Items => _items ?? (_items = new List<ICommonBusinessObject>());

        /// <summary>
        /// Reads the backing field, so checking Count does not create the list. It is 0 before any
        /// item is added.
        /// </summary>
        public int Count => _items?.Count ?? 0;
        public bool ActiveOnly { get; private set; }

        public bool IsTableIncluded(DramevioTableId tableId)
        {
            return Array.IndexOf(_tableIds, tableId) >= 0;
        }

        public void AddItem(ICommonBusinessObject item)
        {
            Items.Add(item);
        }

    }
}
