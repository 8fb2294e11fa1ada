using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IListItemManager : IBaseBusinessObjectManager<IListItem>
    {
            /// <summary>
        /// Determines whether the specified list item is duplicating.
        /// </summary>
        /// <param name="listItem">The list item.</param>
        /// <returns><c>true</c> if the specified list item is duplicating; otherwise, <c>false</c>.</returns>
        bool IsDuplicating(IListItem listItem);
        /// <summary>
        /// Gets the default for or first for type.
        /// </summary>
        /// <param name="recordType">Type of the record.</param>
        /// <returns>IListItem.</returns>
        IListItem GetDefaultOrFirstForTypeAndSystemType(DramevioListItemRecordType recordType, int systemType, bool includeArchived = true);
        /// <summary>
        /// Gets the special document category id.
        /// </summary>
        /// <param name="documentType">Type of the document.</param>
        /// <returns>System.Int32.</returns>
        int GetSpecialDocumentCategoryId(DocumentType documentType);
        /// <summary>
        /// Items the type of the by.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="excludeArchived">if set to <c>true</c> [exclude archived].</param>
        /// <returns>IList&lt;IListItem&gt;.</returns>
        IList<IListItem> ItemsByType(DramevioListItemRecordType type, bool excludeArchived = true);
}
}
