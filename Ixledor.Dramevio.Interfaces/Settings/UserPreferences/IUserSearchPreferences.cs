using System.Collections.Generic;
namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserSearchPreferences
    {
            IList<IUserSearchTemplatePreferences> TemplatePreferences { get; set; }
}
}
