/*
 * Turns raw Outlook COM objects into wrapper instances by looking up each object's runtime type
 * name in a table of constructors, each of which receives the raw object and the owning
 * application. The table is built once in the static constructor and is only read afterwards.
 * Single objects go through GetItemWrapper, and collections go through the two enumerator methods,
 * which drop null elements and wrap the rest lazily as the caller iterates. Objects whose type
 * name is not in the table are logged and replaced by one shared placeholder component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using ComponentSetup = Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes;
using Interfaces = Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    internal static class ItemWrapperFactory
    {
        #region Private Members (2)

        /// <summary>
        /// The same instance is returned for every unsupported object, so callers get a non-null
        /// result that is not the raw item.
        /// </summary>
        private static readonly System.ComponentModel.Component DummyComponent;
        /// <summary>
        /// Keys are the names reported by the VB TypeName function, and lookups use the default
        /// case-sensitive string comparer. Both "Folder" and "MAPIFolder" map to the same Folder
        /// wrapper.
        /// </summary>
        private static readonly IDictionary<string, Func<object, Interfaces.IApplication, object>> FactoryDictionary;

        #endregion Private Members

        #region C'Tors (1)

        /// <summary>
        /// Runs once, before the first use of any member, so the table is complete before any
        /// lookup.
        /// </summary>
        static ItemWrapperFactory()
        {
            DummyComponent = new System.ComponentModel.Component();

            FactoryDictionary = new Dictionary<string, Func<object, Interfaces.IApplication, object>>
            {
                { "Account", (item, application) => { return new ComponentSetup.Account(item, application); } },
                { "AddressEntry", (item, application) => { return new ComponentSetup.AddressEntry(item, application); } },
                { "AppointmentItem", (item, application) => { return new ComponentSetup.AppointmentItem(item, application); } },
                { "Attachment", (item, application) => { return new ComponentSetup.Attachment(item, application); } },
                { "COMAddIn", (item, application) => { return new ComponentSetup.ComAddIn(item, application); } },
                { "ContactItem", (item, application) => { return new ComponentSetup.ContactItem(item, application); } },
                { "DistributionListItem", (item, application) => { return new ComponentSetup.DistributionListItem(item, application); } },
                { "ExchangeUser", (item, application) => { return new ComponentSetup.ExchangeUser(item, application); } },
                { "Explorer", (item, application) => { return new ComponentSetup.Explorer(item, application); } },
                { "Folder", (item, application) => { return new ComponentSetup.Folder(item, application); } },
                { "MAPIFolder", (item, application) => { return new ComponentSetup.Folder(item, application); } },
                { "JournalItem", (item, application) => { return new ComponentSetup.JournalItem(item, application); } },
                { "Inspector", (item, application) => { return new ComponentSetup.Inspector(item, application); } },
                { "MailItem", (item, application) => { return new ComponentSetup.MailItem(item, application); } },
                { "MeetingItem", (item, application) => { return new ComponentSetup.MeetingItem(item, application); } },
                { "NameSpace", (item, application) => { return new ComponentSetup.NameSpace(item, application); } },
                { "NoteItem", (item, application) => { return new ComponentSetup.NoteItem(item, application); } },
                { "PropertyAccessor", (item, application) => { return new ComponentSetup.PropertyAccessor(item, application); } },
                { "PostItem", (item, application) => { return new ComponentSetup.PostItem(item, application); } },
                { "Recipient", (item, application) => { return new ComponentSetup.Recipient(item, application); } },
                { "SharingItem", (item, application) => { return new ComponentSetup.SharingItem(item, application); } },
                { "Store", (item, application) => { return new ComponentSetup.Store(item, application); } },
                { "TaskItem", (item, application) => { return new ComponentSetup.TaskItem(item, application); } },
                { "UserDefinedProperty", (item, application) => { return new ComponentSetup.UserDefinedProperty(item, application); } },
                { "UserProperty", (item, application) => { return new ComponentSetup.UserProperty(item, application); } },
            };
        }

        #endregion C'Tors

        #region Internal Methods (3)

        /// <summary>
        /// Nothing is read from items until the returned enumerator is advanced. Unsupported
        /// elements come through as the placeholder component rather than being skipped.
        /// </summary>
        internal static IEnumerator GetEnumeratorWrapper(IEnumerable items, Interfaces.IApplication application)
        {
            return items.Cast<object>()
                        .Where(item => { return item != null; })
                        .Select(item => { return GetItemWrapper(item, application); })
                        .GetEnumerator();
        }

        /// <summary>
        /// OfType&lt;T&gt; removes every wrapper that is not a T, including the placeholder unless
        /// T accepts a Component. For example, with elements [null, unsupported object, MailItem],
        /// only the MailItem wrapper can be yielded, and only if it is a T.
        /// </summary>
        internal static IEnumerator<T> GetEnumeratorWrapper<T>(IEnumerable items, Interfaces.IApplication application)
        {
            return items.Cast<object>()
                        .Where(item => { return item != null; })
                        .Select(item => { return GetItemWrapper(item, application); })
                        .OfType<T>()
                        .GetEnumerator();
        }

        /// <summary>
        /// Returns null for null input, the matching wrapper for a known type name, or the shared
        /// placeholder otherwise.
        /// </summary>
        internal static object GetItemWrapper(object item, Interfaces.IApplication application)
        {
            if (item == null)
            {
                return null;
            }

            // For a COM object this gives the interface name from its type information, which is
            // the form the table keys use.
            var typeName = global::Microsoft.VisualBasic.Information.TypeName(item);
            if (!FactoryDictionary.ContainsKey(typeName))
            {
                Ixledor.Common.Lib.Infrastructure.Logging.Log.Warning(string.Format("ItemWrapperFactory '{0}' type not supported", typeName));

                return DummyComponent;
            }

            // The parameter is overwritten, so the raw COM object is reachable afterwards only
            // through the wrapper.
            item = FactoryDictionary[typeName](item, application);
            return item;
        }

        #endregion Internal Methods
    }
}
