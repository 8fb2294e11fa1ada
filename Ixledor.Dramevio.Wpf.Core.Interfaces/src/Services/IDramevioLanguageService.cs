/*
 * Applies a language by id and version, saves the original language, returns a string-to-string
 * map, and exposes a LastErrorMessage string.
 */
using System.Collections.Generic;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services
{
    public interface IDramevioLanguageService
    {
        string LastErrorMessage { get; }
        bool ApplyLanguage(int languageId, string versionNumber);
        bool SaveOriginalLanguage(string versionNumber, bool ifNotExists = true);
        IDictionary<string, string> GetStandardLanguage();
    }
}
