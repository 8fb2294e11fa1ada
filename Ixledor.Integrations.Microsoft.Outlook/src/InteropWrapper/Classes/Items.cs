/*
 * Wraps a COM collection of mail items and exposes its item-added and item-removed notifications
 * as .NET events. Calls to Find, FindNext, Restrict and Sort are passed on to the underlying COM
 * object. Each public event sits on top of a private event: subscribing hooks the COM event
 * through the base class, and the private callbacks raise the private event. The generic Find
 * builds a received-time filter, sorts the collection, then walks it with one Find followed by
 * repeated FindNext calls, which rely on the COM object's search position.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Integrations.Microsoft.Outlook.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class Items : BaseObjectEnumerable, IItems
    {
        private delegate void ComItemAddEventHandler(object item);

        private delegate void ComItemRemoveEventHandler();

        /// <summary>
        /// The delegates are kept in fields so the same instances reach both AddHandler and
        /// RemoveHandler, and stay referenced for as long as this object lives.
        /// </summary>
        private readonly ComItemAddEventHandler _comItemAddEventHandler;
        private readonly ComItemRemoveEventHandler _comItemRemoveEventHandler;
        /// <summary>
        /// These dispatch ids, together with EventInterfaceGuid, tell the base class which COM
        /// event each delegate is bound to.
        /// </summary>
        private const int ComItemAddDispId = 0x0000F001;
        private const int ComItemRemoveDispId = 0x0000F003;

        private static readonly Guid EventInterfaceGuid = new Guid("00063077-0000-0000-C000-000000000046");

        internal Items(string folderName, object comObject, IApplication application)
            : base(comObject, application)
        {
            FolderName = folderName;

            _comItemAddEventHandler = OnItemAdd;
            _comItemRemoveEventHandler = OnItemRemove;
        }

        public string FolderName { get; }

        public event EventHandler<ItemEventArgs> ItemAdd
        {
            add
            {
                // AddHandler runs on every subscription, before the handler joins the private
                // event. The remove accessor unbinds from COM only after the last handler is gone.
                AddHandler(EventInterfaceGuid, InternalItemAdd, _comItemAddEventHandler, ComItemAddDispId);
                InternalItemAdd += value;
            }
            remove
            {
                InternalItemAdd -= value;
                if (InternalItemAdd == null)
                {
                    RemoveHandler(EventInterfaceGuid, InternalItemAdd, _comItemAddEventHandler, ComItemAddDispId);
                }
            }
        }

        private event EventHandler<ItemEventArgs> InternalItemAdd;

        public event EventHandler ItemRemove
        {
            add
            {
                AddHandler(EventInterfaceGuid, InternalItemRemove, _comItemRemoveEventHandler, ComItemRemoveDispId);
                InternalItemRemove += value;
            }
            remove
            {
                InternalItemRemove -= value;
                if (InternalItemRemove == null)
                {
                    RemoveHandler(EventInterfaceGuid, InternalItemRemove, _comItemRemoveEventHandler, ComItemRemoveDispId);
                }
            }
        }

        private event EventHandler InternalItemRemove;

        private void OnItemAdd(object comItem)
        {
            // Copying the event to a local keeps the null check and the call on the same delegate,
            // even if a handler unsubscribes in between.
            var eventHandler = InternalItemAdd;
            if (eventHandler != null)
            {
                // The args wrap the raw COM item and are disposed as soon as the handlers return,
                // so a handler that keeps them sees disposed args.
                using (var eventArgs = new ItemEventArgs(comItem, Application))
                {
                    eventHandler(this, eventArgs);
                }
            }
        }

        private void OnItemRemove()
        {
            InternalItemRemove?.Invoke(this, EventArgs.Empty);
        }

        public bool IncludeRecurrences
        {
            get => ComObject.IncludeRecurrences;
            set => ComObject.IncludeRecurrences = value;
        }

        /// <summary>
        /// Returns the wrapper that ItemWrapperFactory picks for the first match. A COMException is
        /// logged and gives null. FindNext continues from the position this call sets.
        /// </summary>
        public object Find(string filter)
        {
            try
            {
                var comObject = ComObject.Find(filter);
                return ItemWrapperFactory.GetItemWrapper(comObject, Application);
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                Log.Exception(exception);
                return null;
            }
        }

        public IEnumerable<TEntryItem> Find<TEntryItem>(
            DateTime? fromDateTime,
            DateTime? toDateTime,
            MailReadOption mailReadOptions,
            ListSortDirection listSortDirection,
            bool isExtendedLog,
            int maxCount = 1000)
            where TEntryItem : IBaseExtendedEntryItem
        {
            var countMailItems = 0;
            // The bitwise test lets OnlyUnread be combined with other read-option flags.
            var onlyUnread = ((mailReadOptions & MailReadOption.OnlyUnread) == MailReadOption.OnlyUnread);
            var cultureInfo = Application.CultureInfo;

            string filter;
            // Without a start date, only an upper bound on received time is filtered. The
            // placeholders are filled in later using the application's culture and the general
            // date/time pattern.
            if (!fromDateTime.HasValue)
            {
                filter = "[ReceivedTime] < '{0:g}'";
            }
            else
            {
                filter = "[ReceivedTime] > '{0:g}' AND [ReceivedTime] < '{1:g}'";
            }

            if (onlyUnread)
            {
                filter += " AND [UnRead] = true";
            }

            // A missing end date defaults to today, which then goes through the midnight expansion
            // below.
            if (!toDateTime.HasValue)
            {
                toDateTime = DateTime.Today;
            }

            // перевод конечной даты в полную дату 
            // добавление одного дня минус 1 секунду
            if (toDateTime.Value.TimeOfDay == TimeSpan.Zero)
            {
                // For example, an end value at 00:00:00 becomes 23:59:59 of the same day, so the
                // whole final day is included. An end value with a nonzero time is left as it is.
                toDateTime += TimeSpan.FromDays(1) + TimeSpan.FromSeconds(-1);
            }

            // сохраняем результирующую строку
            filter = !fromDateTime.HasValue
                       ? string.Format(cultureInfo, filter, toDateTime)
                       : string.Format(cultureInfo, filter, fromDateTime, toDateTime);

            if (isExtendedLog)
            {
                Log.Info("Outlook.InteropWrapper Items.Find() folderName=\"" + FolderName + "\" filter=\"" + filter + "\"");
            }

            // Sorting by received time lets an ascending walk stop at the first item past
            // toDateTime. If the sort fails, the sequence yields nothing.
            if (!Sort("[ReceivedTime]", listSortDirection))
            {
                yield break;
            }

            // A null result from a failed search passes through the using and fails the type test.
            // Items that are not TEntryItem are disposed and skipped.
            using (var itemComObject = (IDisposable)Find(filter))
            {
                if (itemComObject is TEntryItem)
                {
                    var itemEntry = (TEntryItem)itemComObject;
                    var dateTimeValue = itemEntry.ReceivedTime;

                    // The filter bounds are checked again in code, and an item later than
                    // toDateTime ends the whole sequence.
                    if (!fromDateTime.HasValue || dateTimeValue > fromDateTime.Value)
                    {
                        if (dateTimeValue > toDateTime)
                        {
                            yield break;
                        }

                        // The item is disposed by the using when the caller asks for the next
                        // element, so callers must finish with it before advancing.
                        yield return itemEntry;

                        countMailItems++;
                    }
                }
            }

            // The first match counts toward maxCount. With maxCount of zero or less, the FindNext
            // loop is skipped, though the first match may still have been yielded.
            if (countMailItems < maxCount)
            {
                object itemObject;
                do
                {
                    // A null from FindNext, meaning no further match or a logged COMException,
                    // ends the loop after this pass. Items of other types are skipped without
                    // stopping the loop.
                    itemObject = FindNext();
                    using (var itemComObject = (IDisposable)itemObject)
                    {
                        if (itemComObject is TEntryItem)
                        {
                            var itemEntry = (TEntryItem)itemComObject;
                            var dateTimeValue = itemEntry.ReceivedTime;

                            if (!fromDateTime.HasValue || dateTimeValue > fromDateTime.Value)
                            {
                                // не проходит по времени проверки - конец цикла                                
                                if (dateTimeValue > toDateTime)
                                {
                                    yield break;
                                }

                                yield return itemEntry;

                                countMailItems++;
                                // For example, with the default maxCount of 1000, the sequence
                                // stops right after the 1000th yielded item, counting the one from
                                // Find.
                                if (countMailItems >= maxCount)
                                {
                                    yield break;
                                }
                            }
                        }
                    }
                }
                while (itemObject != null);
            }
        }

        public object FindNext()
        {
            try
            {
                var comObject = ComObject.FindNext();
                return ItemWrapperFactory.GetItemWrapper(comObject, Application);
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                Log.Exception(exception);
                return null;
            }
        }

        /// <summary>
        /// Returns a new wrapper over the filtered COM collection that keeps this folder name.
        /// Unlike Find, COM exceptions are not caught here.
        /// </summary>
        public IItems Restrict(string filter)
        {
            var comObject = ComObject.Restrict(filter);
            return new Items(FolderName, comObject, Application);
        }

        public bool Sort(string property, ListSortDirection listSortDirection)
        {
            try
            {
                // The direction goes to COM as a dynamic boolean, where true means descending. A
                // COMException is logged and makes the method return false.
                dynamic o = listSortDirection == ListSortDirection.Descending;
                ComObject.Sort(property, o);
                return true;
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                Log.Exception(exception);

                return false;
            }
        }
    }
}
