/*
 * Node of a view-model tree: it keeps its children in an observable collection and reaches its
 * ancestors through a parent reference. When the base Selected event fires on a selected node, it
 * raises NodeSelected and marks each ancestor as IsSelectedParent. Filtering is supported by
 * hiding, showing and re-expanding branches, with CaptureExpandedState called before a filter
 * changes IsExpanded so that ResetExpandedState can put it back. Other helpers walk to the root or
 * collect descendants and leaves depth-first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.Arguments;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.TreeView
{
    public sealed class TreeNodeViewModel<TInterface> : BaseSelectableItemViewModel<TInterface>
        where TInterface : class
    {
        #region class variables
        /// <summary>
        /// Set to this node after every Selected event, so the clearing pass in SelectHierarchy
        /// starts from this node itself and not from another node.
        /// </summary>
        private TreeNodeViewModel<TInterface> _lastSelectedNode;
        private TreeNodeViewModel<TInterface> _parentNode;
        private bool _isExpanded;
        private bool _isLoaded;
        private readonly ObservableCollection<TreeNodeViewModel<TInterface>> _children = new ObservableCollection<TreeNodeViewModel<TInterface>>();
        /// <summary>
        /// Snapshot of _isExpanded taken by CaptureExpandedState and reapplied by
        /// ResetExpandedState.
        /// </summary>
        private bool _postFilterExpandedState;
        private bool _isSelectedParent;
        #endregion

        #region constructors
        public TreeNodeViewModel(TreeNodeViewModel<TInterface> parentNode)
        {
            _parentNode = parentNode;

            // All selection handling goes through OnSelected, hooked to the base class event at
            // construction.
            Selected += OnSelected;
        }
        #endregion

        #region events
        public event EventHandler<TreeNodeEventArgs<TInterface>> NodeSelected;
        public event EventHandler<TreeNodeEventArgs<TInterface>> NodeExpanded;
        #endregion

        #region event actions
        public event EventHandler NodeCommand;
        #endregion

        #region raising events
        void OnNodeSelected(TreeNodeEventArgs<TInterface> args)
        {
            var handler = NodeSelected;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// The args passed in are ignored; listeners receive new args with CurrentNode set to this
        /// node and PreviousNode set to its parent.
        /// </summary>
        void OnNodeExpanded(TreeNodeEventArgs<TInterface> args)
        {
            var handler = NodeExpanded;

            if (handler != null)
            {
                handler(this, new TreeNodeEventArgs<TInterface>()
                {
                    CurrentNode = this,
                    PreviousNode = Parent
                });
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Does not set the child's Parent, which comes from the child's constructor. Marks this
        /// node loaded even if it was loaded already.
        /// </summary>
        public TreeNodeViewModel<TInterface> AddChild(TreeNodeViewModel<TInterface> node)
        {
            _children.Add(node);
            IsLoaded = true;
            return node;
        }

        /// <summary>
        /// Starts at the parent, so this node's own flags are left alone. Setting IsExpanded on
        /// each ancestor raises NodeExpanded on that ancestor.
        /// </summary>
        public void MakeBranchVisible()
        {
            var node = _parentNode;

            if (node != null)
            {
                do
                {
                    node.IsEnabled = true;
                    node.IsVisible = true;
                    node.IsExpanded = true;
                    node = node.Parent;
                }
                while (node != null);
            }
        }
        #endregion

        #region events
        void OnSelected(object sender, EventArgs eventArgs)
        {
            // NodeSelected is raised only on selection, but _lastSelectedNode below is updated on
            // deselection too.
            if (IsSelected)
            {
                OnNodeSelected(new TreeNodeEventArgs<TInterface> { CurrentNode = this });

                SelectHierarchy();
            }

            _lastSelectedNode = this;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Clears first, then sets, so ancestors shared by both paths end up true. For example,
        /// with root &gt; A &gt; B and B selected again, the first pass clears B, A and root, and
        /// the second sets A and root.
        /// </summary>
        private void SelectHierarchy()
        {
            var node = _lastSelectedNode;
            while (node != null)
            {
                node.IsSelectedParent = false;
                node = node.Parent;
            }

            node = _parentNode;
            while (node != null)
            {
                node.IsSelectedParent = true;
                node = node.Parent;
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Built root first: each step inserts the parent at index 0, so node B under root &gt; A
        /// yields [root, A, B].
        /// </summary>
        public List<TreeNodeViewModel<TInterface>> ItemsToRoot
        {
            get
            {
                var items = new List<TreeNodeViewModel<TInterface>> { this };

                var node = this;
                while (node.Parent != null)
                {
                    items.Insert(0, node.Parent);
                    node = node.Parent;
                }
                return items;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                // NodeExpanded is raised on every set to true, even when the node was already
                // expanded, and PropertyChanged is raised on every set.
                _isExpanded = value;

                if (_isExpanded)
                {
                    OnNodeExpanded(new TreeNodeEventArgs<TInterface>());
                }

                OnPropertyChanged("IsExpanded");
            }
        }

        public ObservableCollection<TreeNodeViewModel<TInterface>> Children
        {
            get { return _children; }
        }

        /// <summary>
        /// Counts only visible children, so a node whose children are all hidden reports false
        /// while ChildCount still counts them.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                var count = VisibleChildCount;
                return count > 0;
            }
        }

        public int ChildCount
        {
            get
            {
                return _children == null ? 0 : _children.Count;
            }
        }

        public int VisibleChildCount
        {
            get
            {
                if (_children == null)
                {
                    return 0;
                }
                var count = 0;
                foreach (var child in _children)
                {
                    if (child.IsVisible)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public bool IsTopLevelNode
        {
            get { return _parentNode == null; }
        }

        public TreeNodeViewModel<TInterface> Parent
        {
            get { return _parentNode; }
            set { _parentNode = value; }
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
            set
            {
                _isLoaded = value;
                OnPropertyChanged("IsLoaded");
            }
        }

        public bool IsSelectedParent
        {
            get { return _isSelectedParent; }
            set
            {
                _isSelectedParent = value;
                OnPropertyChanged("IsSelectedParent");
            }
        }

        /// <summary>
        /// Number of ancestors: 0 for a top-level node, 2 for a grandchild of one.
        /// </summary>
        public int Level
        {
            get
            {
                var count = 0;
                var p = Parent;
                while (p != null)
                {
                    p = p.Parent;
                    count++;
                }
                return count;
            }
        }
        #endregion

        #region comments
        private ICommand _groupActionComment;

        public ICommand GroupActionCommand
        {
            // Created on first access and reused afterwards.
            get { return _groupActionComment ?? (_groupActionComment = new RelayCommand(GroupAction)); }
        }

        private void GroupAction(object obj)
        {
            NodeCommand?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region methods

        /// <summary>
        /// Removing an absent node does nothing. The removed node keeps its own Parent reference.
        /// </summary>
        public void RemoveNode(TreeNodeViewModel<TInterface> node)
        {
            if (_children.Contains(node))
            {
                _children.Remove(node);
            }
        }

        /// <summary>
        /// Clears this node's parent link, content and child list; the children are not
        /// decommissioned themselves.
        /// </summary>
        public void Decomission()
        {
            _parentNode = null;
            Content = null;
            _children.Clear();
        }

        public bool NameMatch(string text)
        {
            // && binds tighter than ||, so an empty filter matches every node. Otherwise the match
            // is a case-insensitive substring test on DisplayName, and a null or empty name never
            // matches.
            return string.IsNullOrEmpty(text) || !string.IsNullOrEmpty(DisplayName) && DisplayName.ToUpper().Contains(text.ToUpper());
        }

        public void Disable()
        {
            // Setting IsExpanded to false raises only PropertyChanged, not NodeExpanded.
            IsExpanded = false;
            IsVisible = false;
            IsEnabled = false;
            IsHighlighted = false;
        }

        /// <summary>
        /// Each flag is set only when it is off, which avoids redundant PropertyChanged calls; the
        /// ancestors are then shown as well.
        /// </summary>
        public void ShowNode()
        {
            if (!IsVisible)
            {
                IsVisible = true;
            }
            if (!IsEnabled)
            {
                IsEnabled = true;
            }
            if (!IsHighlighted)
            {
                IsHighlighted = true;
            }

            MakeBranchVisible();
        }

        public void CaptureExpandedState()
        {
            _postFilterExpandedState = _isExpanded;
        }

        public void ResetExpandedState()
        {
            IsExpanded = _postFilterExpandedState;
        }

        /// <summary>
        /// Expands the ancestors only; this node's own IsExpanded is not changed.
        /// </summary>
        public void ExpandNode()
        {
            MakeBranchVisible();
        }

        /// <summary>
        /// Depth-first pre-order: each child is added before its descendants, and hidden nodes are
        /// included.
        /// </summary>
        private void FillChildNodes(TreeNodeViewModel<TInterface> node, List<TreeNodeViewModel<TInterface>> nodes)
        {
            foreach (var child in node.Children)
            {
                nodes.Add(child);
                if (child.ChildCount > 0)
                {
                    FillChildNodes(child, nodes);
                }
            }
        }

        /// <summary>
        /// Leaves are nodes with ChildCount 0, whether or not they are visible.
        /// </summary>
        private void CaptureEndNodes(TreeNodeViewModel<TInterface> node, List<TreeNodeViewModel<TInterface>> list)
        {
            foreach (var child in node.Children)
            {
                if (child.ChildCount == 0)
                {
                    list.Add(child);
                }
                else
                {
                    CaptureEndNodes(child, list);
                }
            }
        }

        public List<TreeNodeViewModel<TInterface>> GetAllChildNodes()
        {
            var list = new List<TreeNodeViewModel<TInterface>>();
            FillChildNodes(this, list);
            return list;
        }

        /// <summary>
        /// A node without children returns an empty list, not itself.
        /// </summary>
        public List<TreeNodeViewModel<TInterface>> EndNodes
        {
            get
            {
                var list = new List<TreeNodeViewModel<TInterface>>();
                foreach (var child in Children)
                {
                    if (child.ChildCount == 0)
                    {
                        list.Add(child);
                    }
                    else
                    {
                        CaptureEndNodes(child, list);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// A top-level node returns itself.
        /// </summary>
        public TreeNodeViewModel<TInterface> GetRootParentNode()
        {
            if (Parent == null)
            {
                return this;
            }
            TreeNodeViewModel<TInterface> parentNode = this;
            while (parentNode.Parent != null)
            {
                parentNode = parentNode.Parent;
            }
            return parentNode;
        }
        #endregion
    }
}
