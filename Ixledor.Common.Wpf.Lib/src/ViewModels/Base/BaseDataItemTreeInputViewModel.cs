/*
 * Input view model that shows a tree instead of a list. The tree view model comes from the
 * abstract factory on first access and becomes CurrentViewModel. A node picked in the tree flows
 * through NodeSelected into SelectedNode and then SelectedItem. Setting SelectedItem from code
 * marks the matching nodes in the tree as selected.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Wpf.Lib.Arguments;
using Ixledor.Common.Wpf.Lib.ViewModels;
using Ixledor.Common.Wpf.Lib.ViewModels.TreeView;
namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
	public abstract class BaseDataItemTreeInputViewModel<TInputViewModel, TTreeViewModel, TInterface, TManagerInterface> : BaseCommonItemListInputViewModel<TInputViewModel, TInterface, TManagerInterface> where TManagerInterface : class, IBaseBusinessObjectManager<TInterface> where TTreeViewModel : BaseDataItemTreeViewViewModel<TInterface, TManagerInterface> where TInputViewModel : BaseDataItemInputViewModel<TInterface, TManagerInterface> where TInterface : class, ICommonBusinessObject
	{
		private TTreeViewModel _treeViewModel;
		private TInterface _selectedItem;
		private TreeNodeViewModel<TInterface> _selectedNode;
		/// <summary>
		/// Called once, on the first read of TreeViewModel.
		/// </summary>
		protected abstract TTreeViewModel GetTreeViewModel();
		protected BaseDataItemTreeInputViewModel(TManagerInterface manager, DataItemOperationMode operationMode, ItemDisplayMode displayMode = ItemDisplayMode.EditOnly)
			: base(manager, operationMode, displayMode)
		{
		}

		/// <summary>
		/// Created lazily: SelectedItem depends on the tree view model and reads it through this
		/// property.
		/// </summary>
		public TTreeViewModel TreeViewModel
		{
			get
			{
				if (_treeViewModel == null)
				{
					_treeViewModel = GetTreeViewModel();
					// Subscribed only at creation, so the handler is attached once.
					_treeViewModel.NodeSelected += TreeViewModelOnNodeSelected;
					CurrentViewModel = _treeViewModel;
				}
				return _treeViewModel;
			}
		}
		public TreeNodeViewModel<TInterface> SelectedNode
		{
			get
			{
				return _selectedNode;
			}
			set
			{
				_selectedNode = value;
				// Null is allowed and clears the node without deselecting the previous one.
				if (value != null)
				{
					_selectedNode.IsSelected = true;
				}
				OnPropertyChanged("SelectedNode");
			}
		}
		public TInterface SelectedItem
		{
			get
			{
				return _selectedItem;
			}
			set
			{
				_selectedItem = value;
				// Skips the search when the selected node already holds the item; otherwise every
				// node containing it is marked, and reading TreeViewModel may create it.
				if (_selectedNode == null || !Equals(_selectedNode.Content, value))
				{
					foreach (TreeNodeViewModel<TInterface> treeNodeViewModel in TreeViewModel.NodesContainingSpecificContent(value))
					{
						treeNodeViewModel.IsSelected = true;
					}
				}
				OnPropertyChanged("SelectedItem");
			}
		}
		private void TreeViewModelOnNodeSelected(object sender, TreeNodeEventArgs<TInterface> args)
		{
			// SelectedNode is set first so the SelectedItem setter sees a matching node and skips
			// the tree search.
			SelectedNode = args.CurrentNode;
			SelectedItem = args.CurrentNode.Content;
		}
	}
}
