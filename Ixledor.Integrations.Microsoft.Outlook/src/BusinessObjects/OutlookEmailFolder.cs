using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
    /// <summary>
    /// Represents an Outlook email folder.
    /// </summary>
    
    public class OutlookEmailFolder
    {
        /// <summary>
        /// Gets or sets the Folder Identifier.
        /// </summary>
        /// <value>
        /// Id.
        /// </value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the parent folder identifier.
        /// </summary>
        /// <value>
        /// The folder parent id.
        /// </value>
        public int? ParentId { get; set; }

        /// <summary>
        /// Gets or sets the folder entry identifier.
        /// </summary>
        /// <value>
        /// The folder entry id.
        /// </value>
        public string EntryId { get; set; }

        /// <summary>
        /// Gets or sets the folder entry parent id.
        /// </summary>
        /// <value>
        /// The folder entry parent id.
        /// </value>
        public string ParentEntryId { get; set; }

        /// <summary>
        /// Gets or sets name.
        /// </summary>
        /// <value>
        /// name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the folder type.
        /// </summary>
        /// <value>
        /// The type of the folder.
        /// </value>
        public OlDefaultFolders? FolderType { get; set; }

        /// <summary>
        /// Gets or sets the count of unread items.
        /// </summary>
        /// <value>
        /// The count of unread items.
        /// </value>
        public int UnReadItemCount { get; set; }
    }
}
