/*
 * A named translation whose LocalTag is filled from a new Guid when the object is constructed.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class LanguageTranslation : CommonBusinessObject, ILanguageTranslation
    {
        public LanguageTranslation()
        {
            // The default Guid format is 36 characters with hyphens, so the first 32 keep all four
            // hyphens and drop the last four hex digits.
            LocalTag = Guid.NewGuid().ToString().Substring(0, 32);
        }

        public string Name { get; set; }
        public string LocalTag { get; set; }
    }
}
