/*
 * Converts language records between select rows, DTOs and business objects; Name, Code and
 * IsEnabled are copied as they are, and LanguageType moves between the stored byte and the
 * LanguageType enum.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// LanguageType is stored as a byte; the casts have no range check, so unknown stored values
    /// come back as undefined enum values.
    /// </summary>
    public class LanguageAdaptor : CommonWorkspaceAdaptor<ILanguage, ILanguageSelectDto, ILanguageDto>
    {
        public override ILanguage CreateBusinessObject(ILanguageSelectDto item)
        {
            // A stored LanguageType of 2 gives (LanguageType)2; no lookup by Code or Name takes
            // place, so the two can disagree without error.
            return new Language
            {
                Name = item.Name,
                LanguageType = (LanguageType)item.LanguageType,
                Code = item.Code,
                IsEnabled = item.IsEnabled
            };
        }

        public override ILanguage CreateBusinessObjectFromDto(ILanguageDto item)
        {
            return new Language
            {
                Name = item.Name,
                LanguageType = (LanguageType)item.LanguageType,
                Code = item.Code,
                IsEnabled = item.IsEnabled
            };
        }

        public override ILanguageDto CreateDataTransferObject(ILanguage item)
        {
            // Casting back with (byte) returns the same number that was read, so an undefined
            // value such as 200 is written back unchanged.
            return new LanguageDto
            {
                Name = item.Name,
                LanguageType = (byte)item.LanguageType,
                Code = item.Code,
                IsEnabled = item.IsEnabled
            };
        }
    }
}
