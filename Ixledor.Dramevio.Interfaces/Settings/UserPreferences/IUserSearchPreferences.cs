using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserSearchPreferences
    {
        /// <summary>
        ///     Gets or sets the <see cref="IUserSearchTemplatePreferences" /> for when a search is reperformed from a List page.
        /// </summary>
        IList<IUserSearchTemplatePreferences> TemplatePreferences { get; set; }
    }
}
