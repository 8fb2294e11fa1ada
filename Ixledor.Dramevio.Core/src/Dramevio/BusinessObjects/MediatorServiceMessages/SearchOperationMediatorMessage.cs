/*
 * Mediator message for a search operation. The operation type is fixed at construction, and the
 * message carries settable ids, search area, view-model and window references, pop-out window
 * geometry and display flags. A list of search ids can be attached only through ApplySearchIdList.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages {
    public class SearchOperationMediatorMessage : BaseMediatorMessage {
        public SearchOperationMediatorMessage(SearchOperationType operationType) {
            // Every new message starts in Activate mode, and senders change Mode afterwards if
            // they need another action.
            Mode = SearchOperationAction.Activate;
            OperationType = operationType;
        }

        public int? SearchId {
            get;
            set;
        }

        public int? SavedSearchId {
            get;
            set;
        }

        public SearchOperationAction Mode {
            get;
            set;
        }

        public SearchOperationType OperationType {
            get;
            private set;
        }

        public DramevioSearchArea SearchArea {
            get;
            set;
        }

        public object SearchListViewModel {
            get;
            set;
        }

        public int? RecordGroupId {
            get;
            set;
        }

        public string JsonString {
            get;
            set;
        }

        /// <summary>
        /// Stays null until ApplySearchIdList is called with a non-null sequence, because the
        /// setter is private.
        /// </summary>
        public List<int> SearchIdList {
            get;
            private set;
        }

        public bool IsActive {
            get;
            set;
        }

        public int OpenSearchCount {
            get;
            set;
        }

        public ISearch TemporarySearch {
            get;
            set;
        }

        public IList<string> CvTextWords {
            get;
            set;
        }

        public bool IsCollapsed {
            get;
            set;
        }

        public bool NoAnimation {
            get;
            set;
        }       
      
        public bool IsSnapped {
            get;
            set;
        }

        public IJob ComplianceJob {
            get;
            set;
        }

        public double WindowLeft {
            get;
            set;
        }

        public double WindowTop {
            get;
            set;
        }

        public double WindowWidth {
            get;
            set;
        }

        public double WindowHeight {
            get;
            set;
        }

        public bool IsPopOutOpen {
            get;
            set;
        }

        public object WindowObject {
            get;
            set;
        }

        public object ManagementViewModel {
            get;
            set;
        }

        public bool MinimizeIfCoversMainView {
            get;
            set;
        }

        public void ApplySearchIdList(IEnumerable<int> idList) {
            // A null argument leaves any earlier list in place instead of clearing it.
            if(idList == null) {
                return;
            }

            // A non-null argument replaces any earlier list with a new one filled from the
            // sequence now, so later changes to the source do not reach the message. An empty
            // sequence gives an empty list, not null.
            SearchIdList = new List<int>();
            SearchIdList.AddRange(idList);
        }
    } 
}
