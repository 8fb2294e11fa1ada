/*
 * Maps language translation records between the select DTO, the plain DTO and the
 * LanguageTranslation business object. Each of the three conversions copies only Name and
 * LocalTag. Every other property of the new object keeps the value its own type gives it on
 * construction.
 */
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.Adaptors
{
    public class LanguageTranslationAdaptor : CommonWorkspaceAdaptor<ILanguageTranslation, ILanguageTranslationSelectDto, ILanguageTranslationDto>
    {
        public override ILanguageTranslation CreateBusinessObject(ILanguageTranslationSelectDto item)
        {
            return new LanguageTranslation
            {
                Name = item.Name,
                LocalTag = item.LocalTag
            };            
        }

        public override ILanguageTranslation CreateBusinessObjectFromDto(ILanguageTranslationDto item)
        {
            return new LanguageTranslation
            {
                Name = item.Name,
                LocalTag = item.LocalTag
            };
        }

        /// <summary>
        /// Used when sending a translation back toward storage, so a property added to
        /// LanguageTranslation reaches the DTO only if it is also copied here.
        /// </summary>
        public override ILanguageTranslationDto CreateDataTransferObject(ILanguageTranslation item)
        {
            return new LanguageTranslationDto
            {
                Name = item.Name,
                LocalTag = item.LocalTag
            };
        }
    }
}
