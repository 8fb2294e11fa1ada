/*
 * Describes one node in a tree of merge fields, holding reflection data, display text and table
 * ids, with children in Items and a back link in Parent. Copy clones a whole subtree and points
 * the copied children at their new parent. Create makes a flat plain-text field from this node,
 * and GetParents walks the Parent links upward.
 */
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixledor.Dramevio.Lib.Language;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Lib.TemplateMerge
{
	public class MergeFieldInfoItem
	{
		public Type ClassType { get; set; }
		public MergeFieldContentType ContentType { get; set; }
		public DramevioDataType DataType { get; set; }
		public string DisplayName { get; set; }
		public PropertyInfo ForeignPropertyInfo { get; set; }
		public string ForeignPropertyName { get; set; }
		public IList<MergeFieldInfoItem> Items { get; set; }
		public Type InterfaceType { get; set; }
		public bool IsComplexType { get; set; }
		public bool IsObsolete { get; set; }
		public bool IsUserField { get; set; }
		public bool OnlyRoot { get; set; }
		/// <summary>
		/// Copy sets this on copied children but leaves it null on the node it returns.
		/// </summary>
		public MergeFieldInfoItem Parent { get; set; }
		public PropertyInfo PropertyInfo { get; set; }
		public string PropertyName { get; set; }
		public DramevioTableId TableId { get; set; }
		public int? UserFieldId { get; set; }
		public string FullPropertyName { get; set; }
		public string FullDisplayName { get; set; }
		public int DisplayOrder { get; set; }
		public MergeFieldInfoItem Copy()
		{
			// Children are copied recursively, and each returned child copy has a null Parent
			// until the loop below sets it; Type and PropertyInfo references are shared, not
			// cloned.
			IList<MergeFieldInfoItem> newItems = (this.Items == null ? null : this.Items.Select(item => item.Copy()).ToList());

			MergeFieldInfoItem returnMergeFieldInfoItem = new MergeFieldInfoItem()
			{
				ClassType = this.ClassType,
				ContentType = this.ContentType,
				DataType = this.DataType,
				DisplayName = this.DisplayName,
                ForeignPropertyInfo = this.ForeignPropertyInfo,
                ForeignPropertyName = this.ForeignPropertyName,
                FullDisplayName = this.FullDisplayName,
                FullPropertyName = this.FullPropertyName,
                InterfaceType = this.InterfaceType,
				IsComplexType = this.IsComplexType,
                IsObsolete = this.IsObsolete,
                IsUserField = this.IsUserField,
				Items = newItems,
				OnlyRoot = this.OnlyRoot,
				PropertyInfo = this.PropertyInfo,
				PropertyName = this.PropertyName,
				TableId = this.TableId,
				UserFieldId = this.UserFieldId,
				DisplayOrder = this.DisplayOrder,
			};

			// Without this loop the copied children would have no parent, so GetParents on them
			// would return an empty list.
			if (newItems != null)
			{
				foreach (MergeFieldInfoItem item in newItems)
				{
					item.Parent = returnMergeFieldInfoItem;
				}
			}

			return returnMergeFieldInfoItem;
		}

		/// <summary>
		/// Unlike Copy, the result has no children, no parent and no foreign property, is not
		/// complex, uses PlainText content, and leaves IsObsolete, FullPropertyName,
		/// FullDisplayName and DisplayOrder at their defaults.
		/// </summary>
		public MergeFieldInfoItem Create()
		{
			return new MergeFieldInfoItem()
			{
				ClassType = this.ClassType,
				ContentType = MergeFieldContentType.PlainText,
				DataType = this.DataType,
				DisplayName = this.DisplayName,
                ForeignPropertyInfo = null,
                ForeignPropertyName = null,
                InterfaceType = this.InterfaceType,
				IsComplexType = false,
                IsUserField = this.IsUserField,
                OnlyRoot = this.OnlyRoot,
                PropertyInfo = this.PropertyInfo,
                PropertyName = this.PropertyName,
                TableId = this.TableId,
                UserFieldId = this.UserFieldId,
            };
		}

		/// <summary>
		/// Returns ancestors nearest first: for root, then A, then B, calling it on B gives A then
		/// root, and a node with no parent gives an empty list.
		/// </summary>
		public IList<MergeFieldInfoItem> GetParents()
		{
			List<MergeFieldInfoItem> items = new List<MergeFieldInfoItem>();

			MergeFieldInfoItem parent = this.Parent;

			while (parent != null)
			{
				items.Add(parent);
				parent = parent.Parent;
			}

			return items;
		}
	}
}
