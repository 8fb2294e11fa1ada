namespace Ixledor.Dramevio.Interfaces.Language.BusinessLogic
{
    public interface ILanguageTranslationManager
    {
    }
}
