/*
 * Raises one Changed event on the owner whenever a child object or a collection item reports its
 * own change. Children set through CreatePropertyChangedObject, and items added to a collection
 * whose change event is wired to OnCollectionChanged, are subscribed to OnPropertyValueChanged,
 * which forwards to OnChanged. Collection items are tracked per collection in a dictionary so that
 * a Reset, which carries no old items, can still unsubscribe them. PropertyChanged is a separate
 * event and does not raise Changed.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using System.ComponentModel;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Ixledor.Common.BusinessObjects
{
	[DataContract]
	public abstract class BasePropertyChangedObject : IBasePropertyChangedObject, INotifyPropertyChanged
	{
		public event EventHandler Changed;
		public event PropertyChangedEventHandler PropertyChanged;

		// Items hooked through OnCollectionChanged, per collection, so they can be unhooked on Reset.
		private Dictionary<object, List<IBasePropertyChangedObject>> _hookedCollectionItems;

		/// <summary>
		/// Moves the subscription from oldItem to the new child; when newItem is omitted a fresh
		/// TItem is built, so the result is never null and the caller should store it as the new
		/// child.
		/// </summary>
		protected TItem CreatePropertyChangedObject<TItem>(TItem oldItem, TItem newItem = null)
			where TItem : class, IBasePropertyChangedObject, new()
		{
			if (oldItem != null)
			{
				oldItem.Changed -= OnPropertyValueChanged;
			}

			if (newItem == null)
			{
				newItem = new TItem();
			}

			newItem.Changed += OnPropertyValueChanged;

			return newItem;
		}

		public void SetAsChanged()
		{
			OnChanged();
		}

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					// OfType skips items that do not implement the interface, so plain values are
					// neither hooked nor tracked.
					foreach (var newItem in e.NewItems.OfType<IBasePropertyChangedObject>())
					{
						newItem.Changed += OnPropertyValueChanged;
						GetHookedItems(sender).Add(newItem);
					}

					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (var newItem in e.OldItems.OfType<IBasePropertyChangedObject>())
					{
						newItem.Changed -= OnPropertyValueChanged;
						GetHookedItems(sender).Remove(newItem);
					}

					break;
				// Reset args have no OldItems, so the tracked list for this sender is used to
				// unhook the earlier items before its entry is dropped. Items still enumerable
				// from the sender are unhooked as well.
				case NotifyCollectionChangedAction.Reset:
					foreach (var oldItem in GetHookedItems(sender))
					{
						oldItem.Changed -= OnPropertyValueChanged;
					}

					_hookedCollectionItems.Remove(sender ?? this);
					var list = sender as IEnumerable<IBasePropertyChangedObject>;
					if (list != null)
					{
						foreach (var newItem in list)
						{
							newItem.Changed -= OnPropertyValueChanged;
						}
					}

					break;
			}

			// Raised for every action, including Move and Replace, which hook and unhook nothing
			// here.
			OnChanged();
		}

		private void OnPropertyValueChanged(object sender, EventArgs e)
		{
			OnChanged();
		}

		/// <summary>
		/// Creates the map on first use; a null collection is keyed under this object, the same key
		/// the Reset branch removes.
		/// </summary>
		private List<IBasePropertyChangedObject> GetHookedItems(object collection)
		{
			if (_hookedCollectionItems == null)
			{
				_hookedCollectionItems = new Dictionary<object, List<IBasePropertyChangedObject>>();
			}

			List<IBasePropertyChangedObject> items;
			if (!_hookedCollectionItems.TryGetValue(collection ?? this, out items))
			{
				items = new List<IBasePropertyChangedObject>();
				_hookedCollectionItems[collection ?? this] = items;
			}

			return items;
		}
	}
}
