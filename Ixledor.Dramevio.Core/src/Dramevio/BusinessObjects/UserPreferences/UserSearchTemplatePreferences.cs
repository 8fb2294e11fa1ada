#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    ///     Business object class implementing the <see cref="IUserSearchTemplatePreferences" /> interface.
    /// </summary>
    [DataContract]
    public class UserSearchTemplatePreferences : IUserSearchTemplatePreferences
    {
        #region Properties

        /// <summary>
        ///     Gets or sets the Id of the main table the List page was viewing for the IUserSearchTemplatePreferences.
        ///     <see cref="DramevioTableId" />
        /// </summary>
        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        /// <summary>
        ///     Gets or sets the Id of the Template associated to the <see cref="IUserSearchTemplatePreferences" />.
        /// </summary>
        [DataMember(Name = "TemplateId")]
        public int TemplateId { get; set; }

        #endregion
    }
}
