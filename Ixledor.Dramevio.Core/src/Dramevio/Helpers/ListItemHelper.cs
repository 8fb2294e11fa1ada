/*
 * Answers, for each kind of list item record, which optional features and columns that kind uses,
 * such as colour, data group, system type, string or integer data, defaults and deletion. Each
 * answer is a switch or chain of comparisons over the record type, with a fixed fallback for kinds
 * not listed. A few members work on item collections instead: finding the default item, the
 * first-or-default item within a system type, and the largest display order. The class keeps no
 * state of its own. Only ListItemName reaches outside, resolving the list item manager from the
 * IoC container on every call.
 */
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.Helpers
{
    public static class ListItemHelper
    {
        /// <summary>
        /// The ten listed kinds return true; any kind not named here falls through to default and
        /// returns false.
        /// </summary>
        public static bool IsColourRequired(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.Advert:
                case DramevioListItemRecordType.Artist:
                case DramevioListItemRecordType.Broadcast:
                case DramevioListItemRecordType.ChargePeriod:
                case DramevioListItemRecordType.Country:
                case DramevioListItemRecordType.Genre:
                case DramevioListItemRecordType.LiveScheduleNote:
                case DramevioListItemRecordType.PlaceStatus:
                case DramevioListItemRecordType.RateCategory:
                case DramevioListItemRecordType.ResultColour:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Allocation is the only kind that stores record table associations. The switch has no
        /// default branch, so every other kind reaches the final return false.
        /// </summary>
        public static bool IsRecordTableAssociationsRequired(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.Allocation:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only the three place classification kinds, PlaceCategory, PlaceType and PlaceSubType,
        /// need a data group.
        /// </summary>
        public static bool IsDataGroupRequired(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.PlaceCategory:
                case DramevioListItemRecordType.PlaceType:
                case DramevioListItemRecordType.PlaceSubType:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only PlaceStatus shows a default status name; every other kind returns false.
        /// </summary>
        public static bool ShowsDefaultStatusName(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.PlaceStatus:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Eighteen kinds need a system type, and each of them also has a case returning a non-null
        /// value in GetDefaultSystemType.
        /// </summary>
        public static bool IsSystemTypeRequired(DramevioListItemRecordType recordType)
        {
            if (recordType == DramevioListItemRecordType.Bank
                || recordType == DramevioListItemRecordType.Country
                || recordType == DramevioListItemRecordType.PlaceStatus
                || recordType == DramevioListItemRecordType.JobCategory
                || recordType == DramevioListItemRecordType.OrderIdFormat
                || recordType == DramevioListItemRecordType.OrderStatus
                || recordType == DramevioListItemRecordType.PaymentScheduleStatus
                || recordType == DramevioListItemRecordType.InvoiceStatus
                || recordType == DramevioListItemRecordType.RateCategory
                || recordType == DramevioListItemRecordType.Allocation
                || recordType == DramevioListItemRecordType.ResultColour
                || recordType == DramevioListItemRecordType.TransactionType
                || recordType == DramevioListItemRecordType.AdvertGroup
                || recordType == DramevioListItemRecordType.ReportGroup
                || recordType == DramevioListItemRecordType.SettlementType
                || recordType == DramevioListItemRecordType.DocumentCategory
                || recordType == DramevioListItemRecordType.DocumentType
                || recordType == DramevioListItemRecordType.BankTransactionSubType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This should only be used when there is no item that is default and needs to be the default.
        /// GetDefaultOrFirstItem should be used after checking for a default item.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="recordType"></param>
        /// <returns></returns>
        public static IListItem GetDefaultItem(IEnumerable<IListItem> items, DramevioListItemRecordType recordType)
        {
            // Scans in enumeration order and returns the first item that is both default and of
            // the given record type. Unlike GetDefaultOrFirstItem, it ignores system type and
            // never falls back, so with no default item of that kind the result is null. A null
            // collection throws when enumerated.
            foreach (IListItem item in items)
            {
                if (item.IsDefault && item.RecordType == recordType)
                {
                    return item;
                }
            }

            return null;
        }

        public static IListItem GetDefaultOrFirstItem(IEnumerable<IListItem> items, DramevioListItemRecordType recordType, int systemType)
        {
            // The filter is a lazy query, so it is evaluated again by each FirstOrDefault call
            // below.
            IEnumerable<IListItem> typeItems = items.Where(o => o.RecordType == recordType && o.SystemType == systemType);
            // Prefers the first default item among those matching both record type and system
            // type, then the first matching item, then null. Example: matching items A (not
            // default) and B (default) give B; if neither is default they give A.
            return typeItems.FirstOrDefault(o => o.IsDefault) ?? typeItems.FirstOrDefault();
        }

        /// <summary>
        /// BankTransactionSubType is the only kind that returns false here; every other kind
        /// returns true.
        /// </summary>
        public static bool CanHaveDefaultAcrossSystemType(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.BankTransactionSubType:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Twenty-nine kinds support a default item. OrderStatus, Allocation and DocumentCategory
        /// need a system type but are not listed here, so they return false.
        /// </summary>
        public static bool HasDefault(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.BankTransactionSubType:
                case DramevioListItemRecordType.Bank:
                case DramevioListItemRecordType.ChargePeriod:
                case DramevioListItemRecordType.Country:
                case DramevioListItemRecordType.JobCategory:
                case DramevioListItemRecordType.InvoiceTemplateGroup:
                case DramevioListItemRecordType.OrderIdFormat:
                case DramevioListItemRecordType.PaymentScheduleStatus:
                case DramevioListItemRecordType.InvoiceStatus:
                case DramevioListItemRecordType.RateCategory:
                case DramevioListItemRecordType.ResultColour:
                case DramevioListItemRecordType.TransactionType:
                case DramevioListItemRecordType.ViewingStatus:
                case DramevioListItemRecordType.PlaceStatus:
                case DramevioListItemRecordType.PlaceType:
                case DramevioListItemRecordType.PlaceArea:
                case DramevioListItemRecordType.Advert:
                case DramevioListItemRecordType.AdvertGroup:
                case DramevioListItemRecordType.LiveScheduleNote:
                case DramevioListItemRecordType.ReportGroup:
                case DramevioListItemRecordType.SettlementType:
                case DramevioListItemRecordType.DocumentType:
                case DramevioListItemRecordType.Broadcast:
                case DramevioListItemRecordType.Genre:
                case DramevioListItemRecordType.Currency:
                case DramevioListItemRecordType.Industry:
                case DramevioListItemRecordType.PaymentMethod:
                case DramevioListItemRecordType.Source:
                case DramevioListItemRecordType.Title:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false for every record type, whatever is passed in.
        /// </summary>
        public static bool HasDisplayOrder(DramevioListItemRecordType recordType)
        {
            return false;
        }

        // return whether the record type uses the StringData column
        public static bool StringDataRequired(DramevioListItemRecordType recordType)
        {
            // Only PlaceStatus uses the string data column.
            switch (recordType)
            {
                case DramevioListItemRecordType.PlaceStatus:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Like HasDisplayOrder, returns false for every record type.
        /// </summary>
        public static bool StringDataValueRequired(DramevioListItemRecordType recordType)
        {
            return false;
        }

        // return whether the record type uses the IntegerData column
        public static bool IntegerDataRequired(DramevioListItemRecordType recordType)
        {
            // PlaceStatus and Allocation are the two kinds using the integer data column.
            // GetDefaultIntegerValue below gives PlaceStatus a starting value and gives Allocation
            // none.
            switch (recordType)
            {
                case DramevioListItemRecordType.PlaceStatus:
                case DramevioListItemRecordType.Allocation:
                    return true;
            }
            return false;
        }

        // NB Intentionally not including IntegerDataValueRequired == does it use the integerdata column to store a reference to a recordtable
        // because no other type apart from record table associations use it.

        public static int? GetDefaultIntegerValue(DramevioListItemRecordType recordType)
        {
            // Allocation has its own case returning null, the same result as the fall-through for
            // unlisted kinds. Only PlaceStatus gets a value: the Available place status
            // association as an integer.
            switch (recordType)
            {
                case DramevioListItemRecordType.Allocation:
                    return null;

                case DramevioListItemRecordType.PlaceStatus:
				    return (int)PlaceStatusAssociations.Available;
            }
            return null;
        }

        /// <summary>
        /// Maps each kind to the integer of its starting system type enum member, or to null for
        /// kinds not listed. TransactionType, Bank, JobCategory, AdvertGroup, ReportGroup,
        /// DocumentType and OrderType share the Undefined member of one type enum. SaleCategory and
        /// OrderType have cases here even though IsSystemTypeRequired does not list them.
        /// </summary>
        public static int? GetDefaultSystemType(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.PlaceStatus:
                    return (int)PlaceStatusSystemType.iTrisUse;
                case DramevioListItemRecordType.OrderIdFormat:
                    return (int)OrderIdFormatSystemType.Order;
                case DramevioListItemRecordType.Country:
                    return (int)CountrySystemType.UnitedKingdom;
                case DramevioListItemRecordType.OrderStatus:
                    return (int)OrderStatusSystemType.Draft;
                case DramevioListItemRecordType.Allocation:
                    return (int)AllocationSystemType.Undefined;
                case DramevioListItemRecordType.PaymentScheduleStatus:
                    return (int)PaymentScheduleSystemType.Draft;
                case DramevioListItemRecordType.InvoiceStatus:
                    return (int)InvoiceStatusSystemType.Draft;
                case DramevioListItemRecordType.RateCategory:
                    return (int)RateCategorySystemType.ListPrice;
                case DramevioListItemRecordType.TransactionType:
                case DramevioListItemRecordType.Bank:
                case DramevioListItemRecordType.JobCategory:
                case DramevioListItemRecordType.AdvertGroup:
                case DramevioListItemRecordType.ReportGroup:
                case DramevioListItemRecordType.DocumentType:
                    return (int)TypeSystemType.Undefined;
                case DramevioListItemRecordType.ResultColour:
                    return (int)ResultColourSystemType.Executed;
                case DramevioListItemRecordType.SaleCategory:
                    return (int)SaleCategorySystemType.Undefined;
                case DramevioListItemRecordType.SettlementType:
                    return (int)SettlementTypeSystemType.Undefined;
                case DramevioListItemRecordType.DocumentCategory:
                    return (int)DocumentCategorySystemType.Letter;
                case DramevioListItemRecordType.BankTransactionSubType:
                    return 3;
                case DramevioListItemRecordType.OrderType:
                    return (int)TypeSystemType.Undefined;
            }
            return null;
        }

        /// <summary>
        /// A missing system type is invalid for every kind. Among values that are present, only
        /// OrderIdFormat is restricted, because it rejects 0. Example: (OrderIdFormat, 0) gives
        /// false, (OrderIdFormat, 2) gives true, and (Country, 0) gives true. Any other kind
        /// accepts any value.
        /// </summary>
        public static bool IsSystemTypeValid(DramevioListItemRecordType recordType, int? systemType)
        {
            if (!systemType.HasValue)
            {
                return false;
            }

            switch (recordType)
            {
                case DramevioListItemRecordType.Country:
                    return true;
                case DramevioListItemRecordType.OrderIdFormat:
                    return systemType.Value != 0;
            }
            return true;
        }

        /// <summary>
        /// DiagramElementType and OrderType items cannot be deleted; every other kind can.
        /// </summary>
        public static bool CanDelete(DramevioListItemRecordType recordType)
        {
            switch (recordType)
            {
                case DramevioListItemRecordType.DiagramElementType:
                case DramevioListItemRecordType.OrderType:
                    return false;
            }

            return true;
        }

        public static string ListItemName(int? id)
        {
            // The container is asked for the manager on each call, and this method keeps no copy
            // of it. If no item's Id equals id, the chain yields null.
            IListItemManager listItemManager = IoC.Resolve<IListItemManager>();

            // N.B. It can be null when GetListItems fails to load the List Items.
            return listItemManager?.Items?.FirstOrDefault(x => x.Id == id)?.Name;
        }

        /// <summary>
        /// Return whether this list item can have multiple defaults.
        /// Currently only PlaceAreas are allowed multiple defaults.
        /// </summary>
        /// <param name="listItem"></param>
        /// <returns></returns>
        public static bool CanHaveMultipleDefaults(IListItem listItem)
        {
            // Reads the record type from the item itself, so a null item throws
            // NullReferenceException.
            if (listItem.RecordType == DramevioListItemRecordType.PlaceArea)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the maximum DisplayOrder for all <see cref="IListItem"/> in a collection for a given <see cref="DramevioListItemRecordType"/> 
        /// </summary>
        /// <param name="items"></param>
        /// <param name="recordType"></param>
        /// <returns></returns>
        public static int GetMaxDisplayOrder(IList<IListItem> items, DramevioListItemRecordType recordType)
        {
            // An empty list gives 0, and so does a non-empty list with no item of the given record type.
            if (items.Count == 0)
                return 0;

            // Filters to the record type, then DefaultIfEmpty(0) turns an empty selection into a
            // single 0 so that Max does not throw. Example: display orders 3 and 7 for the kind
            // give 7. When there are matching items, the result is their maximum, which is
            // negative if every order is negative.
            return items.Where(obj => obj.RecordType == recordType).Select(obj => obj.DisplayOrder).DefaultIfEmpty(0).Max();
        }

    }
}
