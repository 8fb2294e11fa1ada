/*
 * Validates language strings using only the base validator's behaviour, since its constructor adds
 * no rules; it takes the manager as an ILanguageStringManager.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Language.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class LanguageStringValidator : BaseDataValidator<ILanguageString>
    {
        public LanguageStringValidator(ILanguageStringManager manager)
            : base(manager)
        {
        }
    }
}
