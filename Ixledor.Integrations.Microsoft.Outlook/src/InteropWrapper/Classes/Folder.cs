/*
 * Wraps an Outlook folder COM object, forwarding simple properties straight to ComObject and
 * lazily wrapping its child folders, items, store and user-defined properties in wrapper objects
 * that are cached after the first access. The folder's container class is read once through
 * PropertyAccessor and cached. IsVisible combines that container class with a check on the folder
 * name.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    using System;
    using System.Runtime.InteropServices;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

    public class Folder : BaseObjectEntryItem, IFolder
    {
        private const string InternalNameFolderEndding = " (This computer only)";
        private const string IpfImapContainerClass = "IPF.Imap";
        private const string IpfNoteContainerClass = "IPF.Note";
        public const string PidTagContainerClass = "http://schemas.microsoft.com/mapi/proptag/0x3613001E";
        /// <summary>
        /// Null means not read yet; an empty string means the read threw a COMException.
        /// </summary>
        private string _pidTagContainerClassValue;

        private IItems _items;
        private IFolders _folders;
        private IStore _store;
        private IUserDefinedProperties _userDefinedProperties;

        internal Folder(object comObject, IApplication application)
            : base(comObject, application)
        {
        } 

        public OlItemType DefaultItemType => (OlItemType)ComObject.DefaultItemType;

        public string DefaultMessageClass => ComObject.DefaultMessageClass;

        public string Description
        {
            get => ComObject.Description;
            set => ComObject.Description = value;
        }

        public string FolderPath => ComObject.FolderPath;

        /// <summary>
        /// Created on first access and cached, so later calls return the same wrapper without
        /// reading ComObject.Folders again.
        /// </summary>
        public IFolders Folders => _folders ?? (_folders = new Folders(ComObject.Folders, Application));

        public string PidTagContainerClassValue
        {
            get
            {
                if (_pidTagContainerClassValue == null)
                {
                    try
                    {
                       _pidTagContainerClassValue = (string)PropertyAccessor.GetProperty(PidTagContainerClass);                        
                    }
                    catch (COMException)
                    {
                        // Caching the empty string stops the property being read again, and it
                        // matches neither container class, so IsVisible returns false.
                        _pidTagContainerClassValue = "";
                    }
                }

                return _pidTagContainerClassValue;
            }
        }

        /// <summary>
        /// A folder named "Inbox" with class "IPF.Note.Custom" is visible through StartsWith, while
        /// any folder whose name ends in the suffix is hidden whatever its class.
        /// </summary>
        public bool IsVisible => !Name.EndsWith(InternalNameFolderEndding) && (PidTagContainerClassValue == IpfImapContainerClass || PidTagContainerClassValue.StartsWith(IpfNoteContainerClass));     

        /// <summary>
        /// The folder name is passed once at creation, so the cached wrapper keeps that name if
        /// Name is set later.
        /// </summary>
        public IItems Items => _items ?? (_items = new Items(this.Name, ComObject.Items, Application));

        public string Name
        {
            get => ComObject.Name;
            set => ComObject.Name = value;
        }

        public IStore Store => _store ?? (_store = new Store(ComObject.Store, Application));

        public string StoreId => ComObject.StoreID;

        public int UnReadItemCount => ComObject.UnReadItemCount;

        public IUserDefinedProperties UserDefinedProperties => _userDefinedProperties ?? (_userDefinedProperties = new UserDefinedProperties(ComObject.UserDefinedProperties, Application));  
    }
}
