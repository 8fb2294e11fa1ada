using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Itris.Interfaces.Language.BusinessLogic;
using Ixledor.Itris.Interfaces.Language.BusinessObjects;

namespace Ixledor.Itris.Validators
{
    /// <summary>
    /// Adds no checks of its own, so interface texts are checked only by whatever the base
    /// validator applies.
    /// </summary>
    public class LanguageStringValidator : BaseDataValidator<ILanguageString>
    {
        public LanguageStringValidator(ILanguageStringManager manager)
            : base(manager)
        {
        }
    }
}
