using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Itris.Interfaces.Common.BusinessLogic;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Itris.Helpers
{
    /// <summary>
    /// Static rules keyed on list item record type that decide which optional columns and
    /// behaviours each list uses; a record type missing from a switch falls to its default branch.
    /// </summary>
    public static class ListItemHelper
    {
        /// <summary>
        /// Only the record types listed here get a colour; every other type, including ones added
        /// to the enum later, returns false.
        /// </summary>
        public static bool IsColourRequired(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.Advert:
                case ItrisListItemRecordType.Artist:
                case ItrisListItemRecordType.Broadcast:
                case ItrisListItemRecordType.ChargePeriod:
                case ItrisListItemRecordType.Country:
                case ItrisListItemRecordType.Genre:
                case ItrisListItemRecordType.LiveScheduleNote:
                case ItrisListItemRecordType.PlaceStatus:
                case ItrisListItemRecordType.RateCategory:
                case ItrisListItemRecordType.ResultColour:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsRecordTableAssociationsRequired(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.Allocation:
                    return true;
            }
            return false;
        }

        public static bool IsDataGroupRequired(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.PlaceCategory:
                case ItrisListItemRecordType.PlaceType:
                case ItrisListItemRecordType.PlaceSubType:
                    return true;
            }
            return false;
        }

        public static bool ShowsDefaultStatusName(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.PlaceStatus:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A type listed here must carry a system type; this list is separate from
        /// GetDefaultSystemType, so a type can be given a default system type without being
        /// required to have one, as SaleCategory and OrderType are.
        /// </summary>
        public static bool IsSystemTypeRequired(ItrisListItemRecordType recordType)
        {
            if (recordType == ItrisListItemRecordType.Bank
                || recordType == ItrisListItemRecordType.Country
                || recordType == ItrisListItemRecordType.PlaceStatus
                || recordType == ItrisListItemRecordType.JobCategory
                || recordType == ItrisListItemRecordType.OrderIdFormat
                || recordType == ItrisListItemRecordType.OrderStatus
                || recordType == ItrisListItemRecordType.PaymentScheduleStatus
                || recordType == ItrisListItemRecordType.InvoiceStatus
                || recordType == ItrisListItemRecordType.RateCategory
                || recordType == ItrisListItemRecordType.Allocation
                || recordType == ItrisListItemRecordType.ResultColour
                || recordType == ItrisListItemRecordType.TransactionType
                || recordType == ItrisListItemRecordType.AdvertGroup
                || recordType == ItrisListItemRecordType.ReportGroup
                || recordType == ItrisListItemRecordType.SettlementType
                || recordType == ItrisListItemRecordType.DocumentCategory
                || recordType == ItrisListItemRecordType.DocumentType
                || recordType == ItrisListItemRecordType.BankTransactionSubType)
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
        public static IListItem GetDefaultItem(IEnumerable<IListItem> items, ItrisListItemRecordType recordType)
        {
            // Returns the first matching default in enumeration order, so when several items are
            // flagged default, which one comes back depends on the order of the input.
            foreach (IListItem item in items)
            {
                if (item.IsDefault && item.RecordType == recordType)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null when no item matches both the record type and the system type; the filter
        /// is lazy, so the source is enumerated once for each FirstOrDefault call.
        /// </summary>
        public static IListItem GetDefaultOrFirstItem(IEnumerable<IListItem> items, ItrisListItemRecordType recordType, int systemType)
        {
            IEnumerable<IListItem> typeItems = items.Where(o => o.RecordType == recordType && o.SystemType == systemType);
            // Prefers a flagged default and otherwise falls back to the first matching item, so
            // for a non-empty match a result is always returned even when nothing is flagged.
            return typeItems.FirstOrDefault(o => o.IsDefault) ?? typeItems.FirstOrDefault();
        }

        /// <summary>
        /// BankTransactionSubType is the only type that answers false here; every other type
        /// answers true.
        /// </summary>
        public static bool CanHaveDefaultAcrossSystemType(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.BankTransactionSubType:
                    return false;
            }
            return true;
        }

        public static bool HasDefault(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.BankTransactionSubType:
                case ItrisListItemRecordType.Bank:
                case ItrisListItemRecordType.ChargePeriod:
                case ItrisListItemRecordType.Country:
                case ItrisListItemRecordType.JobCategory:
                case ItrisListItemRecordType.InvoiceTemplateGroup:
                case ItrisListItemRecordType.OrderIdFormat:
                case ItrisListItemRecordType.PaymentScheduleStatus:
                case ItrisListItemRecordType.InvoiceStatus:
                case ItrisListItemRecordType.RateCategory:
                case ItrisListItemRecordType.ResultColour:
                case ItrisListItemRecordType.TransactionType:
                case ItrisListItemRecordType.ViewingStatus:
                case ItrisListItemRecordType.PlaceStatus:
                case ItrisListItemRecordType.PlaceType:
                case ItrisListItemRecordType.PlaceArea:
                case ItrisListItemRecordType.Advert:
                case ItrisListItemRecordType.AdvertGroup:
                case ItrisListItemRecordType.LiveScheduleNote:
                case ItrisListItemRecordType.ReportGroup:
                case ItrisListItemRecordType.SettlementType:
                case ItrisListItemRecordType.DocumentType:
                case ItrisListItemRecordType.Broadcast:
                case ItrisListItemRecordType.Genre:
                case ItrisListItemRecordType.Currency:
                case ItrisListItemRecordType.Industry:
                case ItrisListItemRecordType.PaymentMethod:
                case ItrisListItemRecordType.Source:
                case ItrisListItemRecordType.Title:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Always false for every record type; the parameter is not read.
        /// </summary>
        public static bool HasDisplayOrder(ItrisListItemRecordType recordType)
        {
            return false;
        }

        // return whether the record type uses the StringData column
        public static bool StringDataRequired(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.PlaceStatus:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Always false for every record type; the parameter is not read.
        /// </summary>
        public static bool StringDataValueRequired(ItrisListItemRecordType recordType)
        {
            return false;
        }

        // return whether the record type uses the IntegerData column
        public static bool IntegerDataRequired(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.PlaceStatus:
                case ItrisListItemRecordType.Allocation:
                    return true;
            }
            return false;
        }

        // NB Intentionally not including IntegerDataValueRequired == does it use the integerdata column to store a reference to a recordtable
        // because no other type apart from record table associations use it.

        public static int? GetDefaultIntegerValue(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.Allocation:
                    return null;

                case ItrisListItemRecordType.PlaceStatus:
				    // The PlaceStatus default is stored as the integer value of the enum, so
				    // reordering or renumbering PlaceStatusAssociations changes stored defaults.
				    return (int)PlaceStatusAssociations.Available;
            }
            return null;
        }

        /// <summary>
        /// A null result means the record type has no default system type; the casts tie stored
        /// values to the numeric values of each enum.
        /// </summary>
        public static int? GetDefaultSystemType(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.PlaceStatus:
                    return (int)PlaceStatusSystemType.iTrisUse;
                case ItrisListItemRecordType.OrderIdFormat:
                    return (int)OrderIdFormatSystemType.Order;
                case ItrisListItemRecordType.Country:
                    return (int)CountrySystemType.UnitedKingdom;
                case ItrisListItemRecordType.OrderStatus:
                    return (int)OrderStatusSystemType.Draft;
                case ItrisListItemRecordType.Allocation:
                    return (int)AllocationSystemType.Undefined;
                case ItrisListItemRecordType.PaymentScheduleStatus:
                    return (int)PaymentScheduleSystemType.Draft;
                case ItrisListItemRecordType.InvoiceStatus:
                    return (int)InvoiceStatusSystemType.Draft;
                case ItrisListItemRecordType.RateCategory:
                    return (int)RateCategorySystemType.ListPrice;
                case ItrisListItemRecordType.TransactionType:
                case ItrisListItemRecordType.Bank:
                case ItrisListItemRecordType.JobCategory:
                case ItrisListItemRecordType.AdvertGroup:
                case ItrisListItemRecordType.ReportGroup:
                case ItrisListItemRecordType.DocumentType:
                    return (int)TypeSystemType.Undefined;
                case ItrisListItemRecordType.ResultColour:
                    return (int)ResultColourSystemType.Executed;
                case ItrisListItemRecordType.SaleCategory:
                    return (int)SaleCategorySystemType.Undefined;
                case ItrisListItemRecordType.SettlementType:
                    return (int)SettlementTypeSystemType.Undefined;
                case ItrisListItemRecordType.DocumentCategory:
                    return (int)DocumentCategorySystemType.Letter;
                case ItrisListItemRecordType.BankTransactionSubType:
                    // BankTransactionSubType returns a bare integer rather than an enum member, so
                    // it cannot be traced through an enum.
                    return 3;
                case ItrisListItemRecordType.OrderType:
                    return (int)TypeSystemType.Undefined;
            }
            return null;
        }

        /// <summary>
        /// A missing system type is always invalid; for OrderIdFormat zero is also rejected, and
        /// every other value of every other type passes.
        /// </summary>
        public static bool IsSystemTypeValid(ItrisListItemRecordType recordType, int? systemType)
        {
            if (!systemType.HasValue)
            {
                return false;
            }

            switch (recordType)
            {
                case ItrisListItemRecordType.Country:
                    return true;
                case ItrisListItemRecordType.OrderIdFormat:
                    return systemType.Value != 0;
            }
            return true;
        }

        /// <summary>
        /// List items of these two types cannot be deleted; all other types can.
        /// </summary>
        public static bool CanDelete(ItrisListItemRecordType recordType)
        {
            switch (recordType)
            {
                case ItrisListItemRecordType.DiagramElementType:
                case ItrisListItemRecordType.OrderType:
                    return false;
            }

            return true;
        }

        public static string ListItemName(int? id)
        {
            // The manager is resolved from the container on every call, and a null id matches only
            // an item whose Id is null.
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
            // PlaceArea is the only type allowed several defaults.
            if (listItem.RecordType == ItrisListItemRecordType.PlaceArea)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the maximum DisplayOrder for all <see cref="IListItem"/> in a collection for a given <see cref="ItrisListItemRecordType"/> 
        /// </summary>
        /// <param name="items"></param>
        /// <param name="recordType"></param>
        /// <returns></returns>
        public static int GetMaxDisplayOrder(IList<IListItem> items, ItrisListItemRecordType recordType)
        {
            // An empty list gives 0, but a non-empty list with no item of the given record type
            // makes Max throw on the empty sequence.
            if (items.Count == 0)
                return 0;

            return items.Where(obj => obj.RecordType == recordType).ToList().Max(obj => obj.DisplayOrder);
        }

    }
}
