/*
 * Maps a free-text gender value to the id of an active gender list item, returning null for empty
 * input or when nothing matches. "F"/"FEMALE" and "M"/"MALE", in any case, match by system type,
 * while any other text matches an item's name ignoring case.
 */
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// This class provides helper functions to resolve gender list items.
    /// </summary>
    public static class GenderHelper
    {
        /// <summary>
        /// System type values that mark the male and female gender items; if several active items
        /// share one, the first in the manager's Items order wins.
        /// </summary>
        private const int MaleSystemType = 1;
        private const int FemaleSystemType = 2;

        /// <summary>
        /// Converts a string to a List Item
        /// </summary>
        public static int? StringToGenderListItemId(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            var listItemManager = IoC.Resolve<IListItemManager>();
            // Only active gender items are considered.
            var listGenders = listItemManager.Items.Where(item => item.RecordType == DramevioListItemRecordType.Gender && item.RecordStatus == RecordStatus.Active).ToList();

            // Upper-casing lets "f", "Male" or "mALE" reach the abbreviation cases.
            switch (value.ToUpper())
            {
                case "F":
                case "FEMALE":
                {
                    ICommonBusinessObject result = listGenders.FirstOrDefault(x => x.SystemType.HasValue && x.SystemType.Value == FemaleSystemType);
                    return result?.Id;
                }
                case "M":
                case "MALE":
                {
                    ICommonBusinessObject result = listGenders.FirstOrDefault(x => x.SystemType.HasValue && x.SystemType.Value == MaleSystemType);
                    return result?.Id;
                }
                default:
                {
                    // For any other text, e.g. "Other", the first active gender item named "other"
                    // in any case is returned.
                    var result = listGenders.FirstOrDefault(x => string.Compare(x.Name, value, System.StringComparison.CurrentCultureIgnoreCase) == 0);
                    return result?.Id;
                }
            }
        }
    }
}
