using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserSearchTemplatePreferences
    {
        /// <summary>
        ///     Gets or sets the Id of the main table the List page was viewing for the IUserSearchTemplatePreferences.
        ///     <see cref="DramevioTableId" />
        /// </summary>
        DramevioTableId TableId { get; set; }

        /// <summary>
        ///     Gets or sets the Id of the Template associated to the <see cref="IUserSearchTemplatePreferences" />.
        /// </summary>
        int TemplateId { get; set; }
    }
}
