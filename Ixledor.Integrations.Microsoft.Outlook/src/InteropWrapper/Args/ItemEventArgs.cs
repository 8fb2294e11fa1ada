/*
 * Carries a raw COM item and its application to event handlers, building the wrapper only when
 * Item is first read. Dispose releases the COM object and the wrapper, ignoring COM errors; the
 * finalizer calls it as a fallback.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;
using System.Runtime.InteropServices;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args
{
    public class ItemEventArgs : EventArgs, IDisposable
    {
        private IApplication _application = null;
        private object _comItem;
        private IBaseExtendedEntryItem _item;

        internal ItemEventArgs(object comItem, IApplication application)
        {
            _comItem = comItem;
            _application = application;
        }

        ~ItemEventArgs()
        {
            Dispose();
        }

        /// <summary>
        /// The wrapper is cached after the first read. If the factory result is not an
        /// IBaseExtendedEntryItem, the cast yields null, nothing is cached and the factory runs
        /// again on each read.
        /// </summary>
        public IBaseExtendedEntryItem Item => _item ?? (_item = ItemWrapperFactory.GetItemWrapper(_comItem, _application) as IBaseExtendedEntryItem);

        public void Dispose()
        {
            try
            {
                if (_comItem != null)
                {
                    Marshal.ReleaseComObject(_comItem);
                    // Clearing the field makes a second Dispose skip the release.
                    _comItem = null;
                }
                _item?.Dispose();
                _item = null;
                _application = null;
            }
            catch (COMException) { }
            catch (InvalidComObjectException) { }
            finally
            {
                // Runs in finally so finalization is suppressed even when a COM exception was
                // swallowed.
                GC.SuppressFinalize(this);
            }
        }
    }
}
