/*
 * Wraps an Outlook store COM object: its properties are read straight from it, and the folders it
 * returns are wrapped as Folder objects that share this store's application. Two Store wrappers
 * are equal when they have the same non-null StoreId, and the hash code follows the same id.
 * GetDefaultFolder logs errors and returns null instead of throwing, while GetRootFolder lets COM
 * errors propagate.
 */
using Ixledor.Common.Lib.Infrastructure.Logging;
using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using System.Runtime.InteropServices;
using System.Threading;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class Store : BaseObjectPropertyAccessor, IStore
    {

        #region Constructor

        internal Store(object comObject, IApplication application)
            : base(comObject, application)
        {
        }

        #endregion




        #region Properties
        
        public string DisplayName { get { return ComObject.DisplayName; } }
                                            
        /// <summary>
        /// The COM value is cast straight to the enum, so an undefined value passes through without
        /// being checked.
        /// </summary>
        public OlExchangeStoreType ExchangeStoreType { get { return (OlExchangeStoreType)ComObject.ExchangeStoreType; } }
                                            
        public string FilePath { get { return ComObject.FilePath; } }
                                            
        public bool IsCachedExchange { get { return ComObject.IsCachedExchange; } }
                                            
        public bool IsDataFileStore { get { return ComObject.IsDataFileStore; } }
                                            
        public bool IsInstantSearchEnabled { get { return ComObject.IsInstantSearchEnabled; } }
                                            
        public bool IsOpen { get { return ComObject.IsOpen; } }

        public string StoreId
        {
            get
            {
                // Blank or whitespace ids are reported as null, so Equals and GetHashCode use one
                // rule for a store with no usable id.
                var storeId = ComObject.StoreID;
                if (!String.IsNullOrWhiteSpace(storeId))
                {
                    return storeId;
                }

                return null;
            }
        }

        #endregion


        public override bool Equals(object obj)
        {
            var store = obj as Store;
            if (store == null)
            {
                return false;
            }

            var storeId = StoreId;
            // With a null id the result is false, so such a store equals no Store, not even a
            // wrapper of the same COM object.
            return storeId != null && storeId.Equals(store.StoreId);

        }

        #region Methods

        public IFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            try
            {
                var storeComObject = ComObject.GetDefaultFolder(folderType);

                return storeComObject == null ? null : new Folder(storeComObject, Application);
            }
            catch (COMException ex)
            {
                Log.Info($"GetDefaultFolder({folderType}) COMException (0x8004010F) An object could not be found.");
                // HResult 0x8004010F means the folder could not be found; it is logged only at
                // info level, and any other COM error is also logged as an exception.
                if (ex.HResult != unchecked((int)0x8004010F))
                {
                    Log.Exception(ex);
                }
                return null;
            }
            catch (ThreadAbortException)
            {
                // A thread abort ends the call with null and is not logged.
                return null;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return null;
            }
        }

        public override int GetHashCode()
        {
            if (StoreId != null)
            {
                return StoreId.GetHashCode();
            }
            // The base hash is used only when StoreId is null, and such a store never compares
            // equal.
            return base.GetHashCode();
        }

        public IFolder GetRootFolder()
        {
            // This call has no try/catch, so COM errors reach the caller.
            var rootFolderComObject = ComObject.GetRootFolder();

            return rootFolderComObject == null ? null : new Folder(rootFolderComObject, Application);
        }

        #endregion

    }
}
