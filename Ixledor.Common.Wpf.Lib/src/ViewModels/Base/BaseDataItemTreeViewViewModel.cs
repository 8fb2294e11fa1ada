/*
 * Base tree view model that keeps a manager reference plus a selected node, a selected item and an
 * active flag, each raising change notification.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Wpf.Lib.ViewModels.TreeView;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public abstract class BaseDataItemTreeViewViewModel<TInterface, TManagerInterface> : TreeViewViewModel<TInterface> where TManagerInterface : class, IBaseBusinessObjectManager<TInterface> where TInterface : class, ICommonBusinessObject
    {
        private TManagerInterface _manager;
        private TreeNodeViewModel<TInterface> _selectedNode;
        private TInterface _selectedItem;
        private bool _isActive;
        public BaseDataItemTreeViewViewModel(TManagerInterface manager)
        {
            _manager = manager;
        }

        public TInterface SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Only this class can set it, and setting SelectedItem does not update it.
        /// </summary>
        public TreeNodeViewModel<TInterface> SelectedNode
        {
            get { return _selectedNode; }
            private set
            {
                _selectedNode = value;
                OnPropertyChanged("SelectedNode");
            }
        }

        /// <summary>
        /// Stored and notified only; it triggers nothing else here.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
                OnPropertyChanged("IsActive");
            }
        }
    }
}
