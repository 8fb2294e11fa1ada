#region Using Directives

using System.Collections.Generic;

#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
    /// <summary>
    /// Represents an Outlook node folder.
    /// </summary>

    public class OutlookFolderNode
    {
        /// <summary>
        /// Gets or sets the Folder Identifier.
        /// </summary>
        /// <value>
        /// Id.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the parent folder identifier.
        /// </summary>
        /// <value>
        /// The folder parent id.
        /// </value>
        public string ParentId { get; set; }

        /// <summary>
        /// Gets or sets name.
        /// </summary>
        /// <value>
        /// name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parent node.
        /// </summary>
        /// <value>
        /// The parent folder.
        /// </value>
        public OutlookFolderNode ParentFolder { get; set; }

        /// <summary>
        /// Gets or sets a collection of <see cref="OutlookFolderNode"/>
        /// </summary>
        /// <value>
        /// The child folders.
        /// </value>
        public List<OutlookFolderNode> ChildFolders { get; set; }

        /// <summary>
        /// Adds the specified child folder.
        /// </summary>
        /// <param name="childFolder">The child folder.</param>
        /// <returns>
        /// The <see cref="OutlookFolderNode" />
        /// .
        /// </returns>
        public OutlookFolderNode Add(OutlookFolderNode childFolder)
        {
            // ChildFolders is created on the first add, so a node with no children keeps it null
            // and readers must allow for that.
            if (this.ChildFolders == null)
            {
                this.ChildFolders = new List<OutlookFolderNode>();
            }

            // ParentFolder is not set on the child here; a caller that needs the upward link must
            // set it.
            this.ChildFolders.Add(childFolder);

            // Returning the child lets calls be chained to build deeper levels.
            return childFolder;
        }
    }
}
