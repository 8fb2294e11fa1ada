/*
 * Keeps a tree of TreeNodeViewModel roots in Nodes, builds it from flat item lists linked by
 * integer id and parent-id properties read by reflection or by a parent-lookup function, and
 * re-raises node selection, expansion and removal as its own events. Bulk builds and filtering
 * call CaptureNodes first, which moves the roots into _tempNodes and empties Nodes, then
 * UnCaptureNodes to put them back; while the side list exists, AddNode, RemoveNode and AllNodes
 * use it. Text filtering waits 500 ms after FilterText changes before running TextFilterFunc over
 * every node through Filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.Arguments;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.TreeView;

public class TreeViewViewModel<TInterface> : BaseViewModel where TInterface : class
{
	/// <summary>
	/// When true, OnNodeSelected returns at once, so LastSelectedNode keeps its value and
	/// NodeSelected is not raised.
	/// </summary>
	private bool _suppressSelected;

	/// <summary>
	/// Backing value for KeepOnlyOneMainNodeExpanded, read by InternalNodeExpanded to collapse the
	/// other roots.
	/// </summary>
	private bool _keepOnlyOneMainNodeExpanded;

	/// <summary>
	/// Items bucketed by parent id by BuildGroup; buckets persist across calls because nothing here
	/// clears the list.
	/// </summary>
	private readonly List<TreeObjectList> _listGroups = new List<TreeObjectList>();

	private readonly List<object> _masterNodes;

	/// <summary>
	/// Created by either StartTextFilterTimer or LoadFilterTimer, and which Elapsed handler is
	/// attached depends on which one created it.
	/// </summary>
	private Timer _filterTimer;

	/// <summary>
	/// Non-null only between CaptureNodes and UnCaptureNodes; while set, it holds the roots and
	/// Nodes stays empty.
	/// </summary>
	private IList<TreeNodeViewModel<TInterface>> _tempNodes;

	/// <summary>
	/// True from a non-empty filter text until ClearFilter; it enables ClearFilterCommand and
	/// highlighting in SetNodeFilterVisibleState.
	/// </summary>
	private bool _inFilterMode;

	private string _filterText;

	/// <summary>
	/// Guard that makes a nested call to Filter return without doing anything.
	/// </summary>
	private bool _isFiltering;

	/// <summary>
	/// Lets Filter keep the expansion captured before the first filter instead of recapturing
	/// filtered state on later calls.
	/// </summary>
	private bool _isExpandedStateCaptured;

	/// <summary>
	/// Each get of these command properties builds a new RelayCommand, so bindings get a fresh
	/// instance on every read.
	/// </summary>
	public ICommand CollapseAllCommand => new RelayCommand(CollapseAllAction, (object obj) => true);

	public ICommand ExpandAllCommand => new RelayCommand(ExpandAllAction, (object obj) => true);

	public ICommand ExpandSelectedNodeCommand => new RelayCommand(ExpandSelectedNodeAction, (object obj) => LastSelectedNode != null && !LastSelectedNode.IsExpanded);

	public ICommand CollapseSelectedNodeCommand => new RelayCommand(CollapseSelectedNodeAction, (object obj) => LastSelectedNode != null && LastSelectedNode.IsExpanded);

	public ICommand ClearFilterCommand => new RelayCommand(ClearFilterAction, (object obj) => _inFilterMode);

	public ICommand TreeViewDoubleClickedCommand => new RelayCommand(TreeViewDoubleClickedAction, (object obj) => LastSelectedNode != null);

	public TreeViewViewModel()
		: base(null)
	{
		_masterNodes = new List<object>();
		Nodes = new ObservableCollection<TreeNodeViewModel<TInterface>>();
	}

	/// <summary>
	/// Stops the filter timer, if any, and drops it.
	/// </summary>
	~TreeViewViewModel()
	{
		UnloadFilterTimer();
	}

	private void CollapseAllAction(object obj)
	{
		CollapseAll();
	}

	private void ExpandAllAction(object obj)
	{
		ExpandAll();
	}

	private void ClearFilterAction(object obj)
	{
		ClearFilter();
	}

	private void ExpandSelectedNodeAction(object obj)
	{
		ExpandNode(LastSelectedNode, recursive: true);
	}

	private void CollapseSelectedNodeAction(object obj)
	{
		CollapseNode(LastSelectedNode, recursive: true);
	}

	private void TreeViewDoubleClickedAction(object obj)
	{
		OnNodeDoubleClicked(new TreeNodeEventArgs<TInterface>
		{
			CurrentNode = LastSelectedNode
		});
	}

	public event EventHandler<TreeNodeEventArgs<TInterface>> NodeDoubleClicked;

	public event EventHandler<TreeNodeEventArgs<TInterface>> NodeSelected;

	public event EventHandler<TreeNodeEventArgs<TInterface>> NodeExpanded;

	public event EventHandler<TreeNodeEventArgs<TInterface>> NodeRemoved;

	private void OnNodeDoubleClicked(TreeNodeEventArgs<TInterface> e)
	{
		this.NodeDoubleClicked?.Invoke(this, e);
	}

	private void OnNodeExpanded(TreeNodeEventArgs<TInterface> e)
	{
		this.NodeExpanded?.Invoke(this, e);
	}

	private void OnNodeRemoved(TreeNodeEventArgs<TInterface> e)
	{
		this.NodeRemoved?.Invoke(this, e);
	}

	public void SetSuppressSelected(bool value)
	{
		_suppressSelected = value;
	}

	/// <summary>
	/// Tracks the selection. If the node that was last selected is now unselected, LastSelectedNode
	/// becomes null. A newly selected node gets the old one as PreviousNode, so selecting A and
	/// then B raises an event for B with PreviousNode A.
	/// </summary>
	private void OnNodeSelected(TreeNodeEventArgs<TInterface> e)
	{
		if (_suppressSelected)
		{
			return;
		}
		if (e.CurrentNode == LastSelectedNode && !e.CurrentNode.IsSelected)
		{
			LastSelectedNode = null;
		}
		if (e.CurrentNode.IsSelected)
		{
			e.PreviousNode = LastSelectedNode;
			LastSelectedNode = e.CurrentNode;
		}
		this.NodeSelected?.Invoke(this, e);
	}

	/// <summary>
	/// Collects each root's EndNodes in root order; it reads Nodes only, so it returns an empty
	/// list while the roots are captured.
	/// </summary>
	public List<TreeNodeViewModel<TInterface>> EndNodes
	{
		get
		{
			List<TreeNodeViewModel<TInterface>> list = new List<TreeNodeViewModel<TInterface>>();
			foreach (TreeNodeViewModel<TInterface> node in Nodes)
			{
				foreach (TreeNodeViewModel<TInterface> endNode in node.EndNodes)
				{
					list.Add(endNode);
				}
			}
			return list;
		}
	}

	public TreeNodeViewModel<TInterface> LastSelectedNode { get; private set; }

	/// <summary>
	/// Predicate run by FilterByText; when it is null, the text filter captures expansion state but
	/// filters nothing.
	/// </summary>
	public Func<TreeNodeViewModel<TInterface>, bool> TextFilterFunc { get; set; }

	public ObservableCollection<TreeNodeViewModel<TInterface>> Nodes { get; }

	/// <summary>
	/// An empty value stops the timer and clears the filter at once; any other value restarts the
	/// 500 ms delay before filtering.
	/// </summary>
	public string FilterText
	{
		get
		{
			return _filterText;
		}
		set
		{
			_filterText = value;
			IsTextFilterPresent = !string.IsNullOrEmpty(value);
			ApplyFilter();
			OnPropertyChanged("FilterText");
		}
	}

	public bool IsTextFilterPresent { get; private set; }

	/// <summary>
	/// Unsubscribes every node found by AllNodes, which means the captured list while a capture is
	/// active, then empties Nodes through DispatcherHelper.
	/// </summary>
	public void Clear()
	{
		_masterNodes.Clear();
		foreach (TreeNodeViewModel<TInterface> allNode in AllNodes)
		{
			allNode.NodeSelected -= InternalNodeSelected;
			allNode.NodeExpanded -= InternalNodeExpanded;
		}
		DispatcherHelper.CheckInvokeOnUi(delegate
		{
			Nodes.Clear();
		});
	}

	/// <summary>
	/// Breadth-first search: children are appended to the list being walked, so roots A and B,
	/// where A has a child A1, are checked in the order A, B, A1. With a null from, the search
	/// starts at the roots; it returns null when nothing matches.
	/// </summary>
	public TreeNodeViewModel<TInterface> FindNode(TreeNodeViewModel<TInterface> @from, Predicate<TreeNodeViewModel<TInterface>> predicate)
	{
		List<TreeNodeViewModel<TInterface>> list = ((@from != null) ? new List<TreeNodeViewModel<TInterface>> { @from } : new List<TreeNodeViewModel<TInterface>>(Nodes));
		for (int i = 0; i < list.Count; i++)
		{
			TreeNodeViewModel<TInterface> treeNodeViewModel = list[i];
			list.AddRange(treeNodeViewModel.Children);
			if (predicate(treeNodeViewModel))
			{
				return treeNodeViewModel;
			}
		}
		return null;
	}

	/// <summary>
	/// Removing and then re-adding each handler leaves exactly one subscription, even for a node
	/// that was added before or made by GetNewNode. Roots go to _tempNodes during a capture.
	/// </summary>
	public TreeNodeViewModel<TInterface> AddNode(TreeNodeViewModel<TInterface> parentNode, TreeNodeViewModel<TInterface> newNode)
	{
		newNode.NodeSelected -= InternalNodeSelected;
		newNode.NodeSelected += InternalNodeSelected;
		newNode.NodeExpanded -= InternalNodeExpanded;
		newNode.NodeExpanded += InternalNodeExpanded;
		AddToMasterList(newNode.Content);
		if (parentNode != null)
		{
			parentNode.AddChild(newNode);
		}
		else if (_tempNodes != null)
		{
			_tempNodes.Add(newNode);
		}
		else
		{
			Nodes.Add(newNode);
		}
		newNode.Parent = parentNode;
		return newNode;
	}

	/// <summary>
	/// Same build as AddItems, with parent-id grouping first. An item whose parent-id property is
	/// missing or null counts as parent 0 and becomes a root.
	/// </summary>
	public void NewAddItems(List<TInterface> items, string idPropertyName, string parentIdPropertyName)
	{
		BuildGroup(items, parentIdPropertyName);
		CaptureNodes();
		List<TInterface> list = new List<TInterface>();
		UpdateMasterItems(items);
		foreach (TInterface item in items)
		{
			// The (int?) cast throws InvalidCastException if the property holds any type other
			// than int.
			if (((int?)(item.GetType().GetProperty(parentIdPropertyName)?.GetValue(item))).GetValueOrDefault() != 0)
			{
				continue;
			}
			TreeNodeViewModel<TInterface> newNode = GetNewNode(null, item);
			AddNode(null, newNode);
			list.Add(item);
			ApplyChildNodes(newNode, items, list, idPropertyName, parentIdPropertyName);
		}
		UnCaptureNodes();
	}

	/// <summary>
	/// Every item with parent id 0 or null becomes a root, and ApplyChildNodes attaches its
	/// descendants. Example: {Id 5, Parent 0} is a root, {Id 7, Parent 5} becomes its child and {Id
	/// 9, Parent 7} its grandchild. Items whose parent chain never reaches a root are not added.
	/// </summary>
	public void AddItems(IList<TInterface> items, string idPropertyName, string parentIdPropertyName)
	{
		CaptureNodes();
		List<TInterface> list = new List<TInterface>();
		UpdateMasterItems(items);
		foreach (TInterface item in items)
		{
			PropertyInfo property = item.GetType().GetProperty(parentIdPropertyName);
			if (property == null)
			{
				throw new Exception("The property " + parentIdPropertyName + " does not exist in the object");
			}
			if (((int?)property.GetValue(item)).GetValueOrDefault() != 0)
			{
				continue;
			}
			TreeNodeViewModel<TInterface> newNode = GetNewNode(null, item);
			AddNode(null, newNode);
			list.Add(item);
			ApplyChildNodes(newNode, items, list, idPropertyName, parentIdPropertyName);
		}
		UnCaptureNodes();
	}

	/// <summary>
	/// Roots are items for which getParentObjectFunc returns null. Children are matched to a
	/// parent's Content by reference equality, since TInterface is a class.
	/// </summary>
	public void AddItems(List<TInterface> items, string idPropertyName, Func<TInterface, TInterface> getParentObjectFunc)
	{
		CaptureNodes();
		List<TInterface> list = new List<TInterface>();
		_masterNodes.Clear();
		UpdateMasterItems(items);
		foreach (TInterface item in items)
		{
			if (getParentObjectFunc(item) == null)
			{
				TreeNodeViewModel<TInterface> newNode = GetNewNode(null, item);
				AddNode(null, newNode);
				list.Add(item);
				ApplyChildNodes(newNode, items, list, getParentObjectFunc);
			}
		}
		UnCaptureNodes();
	}

	public void AddNodeContent(TreeNodeViewModel<TInterface> parentNode, TInterface content)
	{
		AddToMasterList(content);
		TreeNodeViewModel<TInterface> newNode = GetNewNode(parentNode, content);
		AddNode(parentNode, newNode);
	}

	/// <summary>
	/// With keepChildren, each child's Parent becomes the removed node's parent, and if the removed
	/// node is a root its children are appended to the root list. Without it, every descendant,
	/// taken depth-first, raises NodeRemoved and is decommissioned. The node itself raises
	/// NodeRemoved last, after it is detached.
	/// </summary>
	public void RemoveNode(TreeNodeViewModel<TInterface> node, bool keepChildren = false)
	{
		RemoveFromMasterList(node.Content);
		if (keepChildren)
		{
			foreach (TreeNodeViewModel<TInterface> child in node.Children)
			{
				child.Parent = node.Parent;
				if (node.Parent == null)
				{
					if (_tempNodes != null)
					{
						_tempNodes.Add(child);
					}
					else
					{
						Nodes.Add(child);
					}
				}
			}
		}
		else
		{
			List<TreeNodeViewModel<TInterface>> list = new List<TreeNodeViewModel<TInterface>>();
			AddChildNodesToList(node.Children, list);
			foreach (TreeNodeViewModel<TInterface> item in list)
			{
				OnNodeRemoved(new TreeNodeEventArgs<TInterface>
				{
					CurrentNode = item
				});
				item.Decomission();
			}
		}
		node.NodeSelected -= InternalNodeSelected;
		node.NodeExpanded -= InternalNodeExpanded;
		if (node.Parent != null)
		{
			node.Parent.Children.Remove(node);
		}
		else
		{
			Nodes.Remove(node);
		}
		OnNodeRemoved(new TreeNodeEventArgs<TInterface>
		{
			CurrentNode = node
		});
	}

	/// <summary>
	/// Unlike Clear, this does not unsubscribe the nodes. It also drops any captured root list, so
	/// a later UnCaptureNodes restores nothing.
	/// </summary>
	public void RemoveAllNodes()
	{
		Nodes.Clear();
		_masterNodes.Clear();
		if (_tempNodes != null)
		{
			_tempNodes.Clear();
			_tempNodes = null;
		}
	}

	/// <summary>
	/// Throws on a self-move or on a move under the source's own descendant, since either would
	/// make a cycle. Otherwise it detaches the source from its parent or the root list and appends
	/// it under the destination. It returns true whenever it does not throw.
	/// </summary>
	public bool MoveNode(TreeNodeViewModel<TInterface> sourceNode, TreeNodeViewModel<TInterface> destinationNode)
	{
		if (sourceNode == destinationNode)
		{
			throw new InvalidOperationException("The source node cannot be the same that the destination node in MoveNode()!");
		}
		if (IsChildOf(sourceNode, destinationNode))
		{
			throw new InvalidOperationException("Cannot move a source node to a destination node that is a child of the source node!");
		}
		if (sourceNode.Parent != null)
		{
			sourceNode.Parent.RemoveNode(sourceNode);
		}
		else if ((_tempNodes ?? Nodes).Contains(sourceNode))
		{
			(_tempNodes ?? Nodes).Remove(sourceNode);
		}
		destinationNode.AddChild(sourceNode);
		// Re-adding the roots makes bound views re-read the whole collection.
		RebuildTree();
		return true;
	}

	public void ExpandAll()
	{
		// The count is read once, so the loop walks only the roots present at the start.
		int count = Nodes.Count;
		for (int i = 0; i < count; i++)
		{
			TreeNodeViewModel<TInterface> node = Nodes[i];
			ExpandNode(node, recursive: true);
		}
	}

	public void CollapseAll()
	{
		int count = Nodes.Count;
		for (int i = 0; i < count; i++)
		{
			TreeNodeViewModel<TInterface> node = Nodes[i];
			CollapseNode(node, recursive: true);
		}
	}

	/// <summary>
	/// Disables every node, then calls ShowNode on each node the callback accepts. The roots are
	/// captured for the duration, so AllNodes reads the side list.
	/// </summary>
	public void Filter(Func<TreeNodeViewModel<TInterface>, bool> calBackMethod)
	{
		if (_isFiltering)
		{
			return;
		}
		if (!_isExpandedStateCaptured)
		{
			CaptureExpandedState();
		}
		_isFiltering = true;
		CaptureNodes();
		IList<TreeNodeViewModel<TInterface>> allNodes = AllNodes;
		IList<TreeNodeViewModel<TInterface>> list = allNodes ?? allNodes.ToList();
		foreach (TreeNodeViewModel<TInterface> item in list)
		{
			item.Disable();
		}
		foreach (TreeNodeViewModel<TInterface> node in list)
		{
			if (calBackMethod(node))
			{
				node.ShowNode();
			}
		}
		// If every node is enabled after the pass, the saved expansion state is restored.
		if (list.All((TreeNodeViewModel<TInterface> x) => x.IsEnabled))
		{
			ResetExpandedState();
		}
		UnCaptureNodes();
		_isFiltering = false;
	}

	/// <summary>
	/// Runs the text filter again with filter mode off, then restores visibility, enabled state,
	/// highlighting and expansion on every node.
	/// </summary>
	public void ClearFilter()
	{
		_inFilterMode = false;
		FilterByText();
		ResetExpandedState();
	}

	public void ApplyFilter()
	{
		if (string.IsNullOrEmpty(_filterText))
		{
			StopTextFilterTimer();
			ClearFilter();
		}
		else
		{
			_inFilterMode = true;
			StartTextFilterTimer();
		}
	}

	/// <summary>
	/// Depth-first check of all descendants at any depth; a node is not counted as its own child.
	/// </summary>
	public bool IsChildOf(TreeNodeViewModel<TInterface> node, TreeNodeViewModel<TInterface> checkNode)
	{
		foreach (TreeNodeViewModel<TInterface> child in node.Children)
		{
			if (checkNode == child)
			{
				return true;
			}
			if (IsChildOf(child, checkNode))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Matches by reference equality on Content, since both sides are compared as object.
	/// </summary>
	public List<TreeNodeViewModel<TInterface>> NodesContainingSpecificContent(object content)
	{
		IList<TreeNodeViewModel<TInterface>> allNodes = AllNodes;
		List<TreeNodeViewModel<TInterface>> list = new List<TreeNodeViewModel<TInterface>>();
		foreach (TreeNodeViewModel<TInterface> item in allNodes)
		{
			if (item.Content == content)
			{
				list.Add(item);
			}
		}
		return list;
	}

	/// <summary>
	/// Does nothing for null. It only writes IsExpanded when the value differs.
	/// </summary>
	public void ExpandNode(TreeNodeViewModel<TInterface> node, bool recursive)
	{
		if (node == null)
		{
			return;
		}
		if (!node.IsExpanded)
		{
			node.IsExpanded = true;
		}
		if (recursive)
		{
			foreach (TreeNodeViewModel<TInterface> child in node.Children)
			{
				ExpandNode(child, recursive: true);
			}
		}
	}

	public void CollapseNode(TreeNodeViewModel<TInterface> node, bool recursive)
	{
		if (node == null)
		{
			return;
		}
		if (node.IsExpanded)
		{
			node.IsExpanded = false;
		}
		if (recursive)
		{
			foreach (TreeNodeViewModel<TInterface> child in node.Children)
			{
				CollapseNode(child, recursive: true);
			}
		}
	}

	/// <summary>
	/// Pre-order depth-first search. The (int) unboxing throws if an id value is null or not an
	/// int.
	/// </summary>
	private TreeNodeViewModel<TInterface> GetNodeByContentId(IEnumerable<TreeNodeViewModel<TInterface>> nodes, int id, string idPropertyName)
	{
		foreach (TreeNodeViewModel<TInterface> node in nodes)
		{
			if ((int)node.Content.GetType().GetProperty(idPropertyName).GetValue(node.Content) == id)
			{
				return node;
			}
			TreeNodeViewModel<TInterface> nodeByContentId = GetNodeByContentId(node.Children, id, idPropertyName);
			if (nodeByContentId != null)
			{
				return nodeByContentId;
			}
		}
		return null;
	}

	/// <summary>
	/// Each item whose parent id equals this node's id becomes a child and is expanded recursively.
	/// An item whose parent id equals its own id recurses without end, and so does a root whose id
	/// is 0, because the other roots also have parent 0.
	/// </summary>
	private void ApplyChildNodes(TreeNodeViewModel<TInterface> parentNode, IEnumerable<TInterface> items, List<TInterface> appliedItems, string idPropertyName, string parentIdPropertyName)
	{
		if (parentNode.Content == null)
		{
			return;
		}
		UpdateMasterItems(appliedItems);
		// A missing or null id reads as 0.
		int parentId = ((int?)parentNode.Content.GetType().GetProperty(idPropertyName).GetValue(parentNode.Content)).GetValueOrDefault();
		if (items == null)
		{
			return;
		}
		foreach (TInterface item in items)
		{
			// A missing parent-id property gives null, which never equals parentId, so that item
			// is skipped.
			if ((int?)(item.GetType().GetProperty(parentIdPropertyName)?.GetValue(item)) == parentId)
			{
				TreeNodeViewModel<TInterface> newNode = GetNewNode(null, item);
				AddNode(parentNode, newNode);
				appliedItems.Add(item);
				ApplyChildNodes(newNode, items, appliedItems, idPropertyName, parentIdPropertyName);
			}
		}
	}

	private void ApplyChildNodes(TreeNodeViewModel<TInterface> parentNode, IEnumerable<TInterface> items, List<TInterface> appliedItems, Func<TInterface, TInterface> getParentObjectFunc)
	{
		if (parentNode.Content == null)
		{
			return;
		}
		UpdateMasterItems(appliedItems);
		foreach (TInterface item in items)
		{
			if (getParentObjectFunc(item) == parentNode.Content)
			{
				TreeNodeViewModel<TInterface> newNode = GetNewNode(null, item);
				AddNode(parentNode, newNode);
				appliedItems.Add(item);
				ApplyChildNodes(newNode, items, appliedItems, getParentObjectFunc);
			}
		}
	}

	/// <summary>
	/// Scans the existing buckets in order for a matching parent id. Null parent ids share one
	/// bucket, because two null int? values compare equal.
	/// </summary>
	private void BuildGroup(List<TInterface> items, string parentIdPropertyName)
	{
		foreach (TInterface item in items)
		{
			int? parentId = (int?)item.GetType().GetProperty(parentIdPropertyName).GetValue(item);
			bool isGrouped = false;
			foreach (TreeObjectList listGroup in _listGroups)
			{
				if (listGroup.ParentId == parentId)
				{
					listGroup.Objects.Add(item);
					isGrouped = true;
					break;
				}
			}
			if (!isGrouped)
			{
				TreeObjectList newGroup = new TreeObjectList
				{
					ParentId = parentId
				};
				_listGroups.Add(newGroup);
				newGroup.Objects.Add(item);
			}
		}
	}

	/// <summary>
	/// Like ApplyChildNodes, except that the parent id is unboxed with (int), which throws on null,
	/// and deeper levels go through ApplyChildNodes.
	/// </summary>
	private void NewApplyChildNodes(TreeNodeViewModel<TInterface> parentNode, IEnumerable<TInterface> items, List<TInterface> appliedItems, string idPropertyName, string parentIdPropertyName)
	{
		if (parentNode.Content == null)
		{
			return;
		}
		int parentId = (int)parentNode.Content.GetType().GetProperty(idPropertyName).GetValue(parentNode.Content);
		foreach (TInterface item in items)
		{
			if ((int?)(item.GetType().GetProperty(parentIdPropertyName)?.GetValue(item)) == parentId)
			{
				TreeNodeViewModel<TInterface> newNode = GetNewNode(null, item);
				AddNode(parentNode, newNode);
				appliedItems.Add(item);
				ApplyChildNodes(newNode, items, appliedItems, idPropertyName, parentIdPropertyName);
			}
		}
	}

	private void FilterTimeOnTick(object sender, EventArgs eventArgs)
	{
		// System.Timers.Timer repeats by default, so it is stopped first and each elapse filters
		// once.
		_filterTimer.Stop();
		FilterByText();
	}

	private void LoadFilterTimer()
	{
		_filterTimer = new Timer();
		_filterTimer.Elapsed += FilterTimeOnTick;
		_filterTimer.Interval = 500.0;
	}

	/// <summary>
	/// Stop and then Start restarts the full 500 ms interval, so repeated calls delay filtering
	/// until the calls stop.
	/// </summary>
	public void ResetFilterTimer()
	{
		if (_filterTimer == null)
		{
			LoadFilterTimer();
		}
		_filterTimer.Stop();
		_filterTimer.Start();
	}

	/// <summary>
	/// Reuses an existing timer and restarts it. A new timer is wired to DoTimedTextFilter, but a
	/// timer made by LoadFilterTimer keeps FilterTimeOnTick.
	/// </summary>
	private void StartTextFilterTimer()
	{
		if (_filterTimer != null)
		{
			_filterTimer.Stop();
		}
		else
		{
			_filterTimer = new Timer
			{
				Interval = 500.0
			};
			_filterTimer.Elapsed += DoTimedTextFilter;
		}
		_filterTimer.Start();
	}

	private void StopTextFilterTimer()
	{
		_filterTimer?.Stop();
	}

	/// <summary>
	/// Detaches the handler and drops the timer, so the next StartTextFilterTimer builds a new one.
	/// Elapsed runs on a thread-pool thread, so the filter work is sent through DispatcherHelper.
	/// </summary>
	private void DoTimedTextFilter(object sender, EventArgs eventArgs)
	{
		_filterTimer.Elapsed -= DoTimedTextFilter;
		_filterTimer.Stop();
		_filterTimer = null;
		FilterByText();
	}

	private void UnloadFilterTimer()
	{
		if (_filterTimer != null)
		{
			_filterTimer.Stop();
			_filterTimer.Elapsed -= FilterTimeOnTick;
			_filterTimer = null;
		}
	}

	private void FilterByText()
	{
		DispatcherHelper.CheckInvokeOnUi(delegate
		{
			CaptureExpandedState();
			if (TextFilterFunc != null)
			{
				Filter(TextFilterFunc);
			}
		});
	}

	/// <summary>
	/// The selected node is found first; if several are selected, the last one in AllNodes order
	/// wins. Every node becomes visible, enabled and unhighlighted, and every node except the
	/// selected one returns to its captured expansion. The selected node is then expanded and
	/// selected again.
	/// </summary>
	private void ResetExpandedState()
	{
		_isExpandedStateCaptured = false;
		TreeNodeViewModel<TInterface> selectedNode = null;
		foreach (TreeNodeViewModel<TInterface> allNode in AllNodes)
		{
			if (allNode.IsSelected)
			{
				selectedNode = allNode;
			}
		}
		foreach (TreeNodeViewModel<TInterface> allNode in AllNodes)
		{
			allNode.IsVisible = true;
			allNode.IsEnabled = true;
			allNode.IsHighlighted = false;
			if (allNode != selectedNode)
			{
				allNode.ResetExpandedState();
			}
		}
		if (selectedNode != null)
		{
			selectedNode.ExpandNode();
			selectedNode.IsSelected = true;
		}
	}

	private void CaptureExpandedState()
	{
		_isExpandedStateCaptured = true;
		foreach (TreeNodeViewModel<TInterface> allNode in AllNodes)
		{
			allNode.CaptureExpandedState();
		}
	}

	/// <summary>
	/// Works on Nodes only, so during a capture it has no roots to rebuild.
	/// </summary>
	public void RebuildTree()
	{
		List<TreeNodeViewModel<TInterface>> list = Nodes.ToList();
		Nodes.Clear();
		foreach (TreeNodeViewModel<TInterface> item in list)
		{
			Nodes.Add(item);
		}
	}

	/// <summary>
	/// Appends in pre-order: each node comes before its descendants.
	/// </summary>
	private void AddChildNodesToList(IEnumerable<TreeNodeViewModel<TInterface>> workingList, List<TreeNodeViewModel<TInterface>> resultList)
	{
		foreach (TreeNodeViewModel<TInterface> item in workingList)
		{
			resultList.Add(item);
			if (item.ChildCount > 0)
			{
				AddChildNodesToList(item.Children, resultList);
			}
		}
	}

	/// <summary>
	/// Builds a new pre-order list on each read. It takes its roots from _tempNodes during a
	/// capture, so filtering and clearing still reach every node.
	/// </summary>
	public IList<TreeNodeViewModel<TInterface>> AllNodes
	{
		get
		{
			List<TreeNodeViewModel<TInterface>> list = new List<TreeNodeViewModel<TInterface>>();
			List<TreeNodeViewModel<TInterface>> rootNodes = new List<TreeNodeViewModel<TInterface>>();
			if (_tempNodes != null)
			{
				foreach (TreeNodeViewModel<TInterface> tempNode in _tempNodes)
				{
					rootNodes.Add(tempNode);
				}
			}
			else
			{
				foreach (TreeNodeViewModel<TInterface> node in Nodes)
				{
					rootNodes.Add(node);
				}
			}
			AddChildNodesToList(rootNodes, list);
			return list;
		}
	}

	public bool KeepOnlyOneMainNodeExpanded
	{
		get
		{
			return _keepOnlyOneMainNodeExpanded;
		}
		// Turning the option on collapses every node at once.
		set
		{
			_keepOnlyOneMainNodeExpanded = value;
			if (_keepOnlyOneMainNodeExpanded)
			{
				CollapseAll();
			}
		}
	}

	/// <summary>
	/// Visible nodes are also enabled, and are highlighted only in filter mode. In filter mode the
	/// parent's expansion follows the node's visibility.
	/// </summary>
	private void SetNodeFilterVisibleState(TreeNodeViewModel<TInterface> node, bool isVisible)
	{
		node.IsVisible = isVisible;
		node.IsEnabled = isVisible;
		node.IsHighlighted = isVisible && _inFilterMode;
		if (node.Parent != null && _inFilterMode)
		{
			node.Parent.IsExpanded = isVisible;
		}
		if (node.IsVisible)
		{
			node.MakeBranchVisible();
		}
	}

	/// <summary>
	/// Clears IsSelectedParent on every node before the selection is recorded and re-raised.
	/// </summary>
	private void InternalNodeSelected(object sender, TreeNodeEventArgs<TInterface> e)
	{
		foreach (TreeNodeViewModel<TInterface> allNode in AllNodes)
		{
			allNode.IsSelectedParent = false;
		}
		OnNodeSelected(e);
	}

	private void InternalNodeExpanded(object sender, TreeNodeEventArgs<TInterface> e)
	{
		// When the event has no PreviousNode and the option is on, every other root is collapsed.
		if (e.PreviousNode == null && KeepOnlyOneMainNodeExpanded)
		{
			foreach (TreeNodeViewModel<TInterface> node in Nodes)
			{
				if (node != e.CurrentNode)
				{
					node.IsExpanded = false;
				}
			}
		}
		OnNodeExpanded(e);
	}

	private TreeNodeViewModel<TInterface> GetNewNode(TreeNodeViewModel<TInterface> parentNode, TInterface content)
	{
		TreeNodeViewModel<TInterface> treeNodeViewModel = new TreeNodeViewModel<TInterface>(parentNode)
		{
			Content = content
		};
		// AddNode later removes this handler before adding it, so the node ends up with a single
		// subscription.
		treeNodeViewModel.NodeSelected += InternalNodeSelected;
		return treeNodeViewModel;
	}

	private void CaptureNodes()
	{
		// Returns early when a capture is already active, so nested callers share one side list
		// and the first UnCaptureNodes restores it.
		if (_tempNodes != null)
		{
			return;
		}
		_tempNodes = new List<TreeNodeViewModel<TInterface>>();
		foreach (TreeNodeViewModel<TInterface> node in Nodes)
		{
			_tempNodes.Add(node);
		}
		DispatcherHelper.CheckInvokeOnUi(delegate
		{
			Nodes.Clear();
		});
	}

	private void UnCaptureNodes()
	{
		// Appends the captured roots back in their order and then ends the capture.
		DispatcherHelper.CheckInvokeOnUi(delegate
		{
			if (_tempNodes != null)
			{
				foreach (TreeNodeViewModel<TInterface> tempNode in _tempNodes)
				{
					Nodes.Add(tempNode);
				}
				_tempNodes = null;
			}
		});
	}

	private void UpdateMasterItems(IEnumerable<TInterface> items)
	{
		foreach (TInterface item in items)
		{
			AddToMasterList(item);
		}
	}

	private void AddToMasterList(TInterface item)
	{
	}

	private void RemoveFromMasterList(TInterface item)
	{
		_masterNodes.Remove(item);
	}
}
