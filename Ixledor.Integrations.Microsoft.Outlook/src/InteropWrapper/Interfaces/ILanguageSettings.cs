/*
 * Exposes language settings through IBaseObject. GetLanguageId maps an MsoAppLanguageId selector
 * to an int id.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface ILanguageSettings : IBaseObject
    {
        bool LanguagePreferredForEditing { get; }

        int GetLanguageId(MsoAppLanguageId msoAppLanguageId);
    }
}
