/*
 * Adds no members and serves as the row type LanguageTranslationDao.Select reads.
 */
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class LanguageTranslationSelectDto : LanguageTranslationDto, ILanguageTranslationSelectDto
    {
    }
}
