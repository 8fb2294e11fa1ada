/*
 * Works on user field values whose data sits in the column that matches their DramevioDataType, so
 * comparing and compliance checks switch on that type. IsDifferent compares only the matching
 * column, then document changes and the comment, and WillRequireReVerifying uses it to decide
 * whether a verified value must be checked again. GetComplianceStatus runs ordered checks before a
 * rule for each type. AdaptFromXmlData builds business objects from XML rows through
 * UserFieldValueAdaptor, and GetSortedItems orders values by name or creation time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Ixledor.Dramevio.Helpers
{
    public static class UserFieldValueHelper
    {
        /// <summary>
        /// Copies the stored value columns from source to target, whatever the data type.
        /// Comment and compliance data are not copied.
        /// </summary>
        public static void CopyCustomFieldValue(IUserFieldValue sourceValue, IUserFieldValue targetValue)
        {
            // Every column is overwritten, nulls included, so any earlier values in the target's
            // unused columns are replaced too.
            targetValue.IntegerValue = sourceValue.IntegerValue;
            targetValue.StringValue = sourceValue.StringValue;
            targetValue.DecimalValue = sourceValue.DecimalValue;
            targetValue.TextValue = sourceValue.TextValue;
            targetValue.TimeValue = sourceValue.TimeValue;
            targetValue.UserFieldListValueId = sourceValue.UserFieldListValueId;
            targetValue.BoolValue = sourceValue.BoolValue;
            targetValue.DateTimeValue = sourceValue.DateTimeValue;
            targetValue.DateValue = sourceValue.DateValue;
            targetValue.EndDateValue = sourceValue.EndDateValue;
            targetValue.AssociatedRecordId = sourceValue.AssociatedRecordId;
            targetValue.AssociatedTableId = sourceValue.AssociatedTableId;
        }

        /// <summary>
        /// The column is chosen by item1.DataType alone, and item2's type is never read; a type
        /// with no case throws ArgumentOutOfRangeException before documents or the comment are
        /// checked.
        /// </summary>
        public static bool IsDifferent(IUserFieldValue item1, IUserFieldValue item2)
        {
            var isDifferent = false;

            switch (item1.DataType)
            {
                case DramevioDataType.Number:
                    // Lifted nullable comparison: two nulls are equal, while null against 0 counts
                    // as different.
                    isDifferent = item1.DecimalValue != item2.DecimalValue;
                    break;
                case DramevioDataType.WholeNumber:
                    isDifferent = item1.IntegerValue != item2.IntegerValue;
                    break;
                case DramevioDataType.YesNo:
                    isDifferent = item1.BoolValue != item2.BoolValue;
                    break;
                case DramevioDataType.Date:
                    isDifferent = item1.DateValue != item2.DateValue;
                    break;
                case DramevioDataType.RecordLookup:
                    isDifferent = item1.AssociatedRecordId != item2.AssociatedRecordId || item1.AssociatedTableId != item2.AssociatedTableId;
                    break;
                case DramevioDataType.DateRange:
                    isDifferent = item1.EndDateValue != item2.EndDateValue || item1.DateValue != item2.DateValue;
                    break;
                case DramevioDataType.ShortText:
                    // String comparison is by value and case-sensitive, so "a" and "A" differ, and
                    // null differs from an empty string.
                    isDifferent = item1.StringValue != item2.StringValue;
                    break;
                case DramevioDataType.DateTime:
                    isDifferent = item1.DateTimeValue != item2.DateTimeValue;
                    break;
                case DramevioDataType.LongText:
                    isDifferent = item1.TextValue != item2.TextValue;
                    break;
                case DramevioDataType.Time:
                    isDifferent = item1.TimeValue != item2.TimeValue;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            if (isDifferent)
            {
                return true;
            }
            // A document change on either side counts as a difference even when the value and the
            // comment match.
            if (item1.HasDocumentChanged || item2.HasDocumentChanged)
            {
                return true;
            }
            return item1.Comment != item2.Comment;
        }

        /// <summary>
        /// The checks run in a fixed order and the first match wins: informational level, missing
        /// verification, missing required document, then the rule for the type; for example, an
        /// informational Yes/No value stays Informational even when its BoolValue misses the
        /// compliant value.
        /// </summary>
        public static ComplianceStatus GetComplianceStatus(IUserFieldValue userFieldValue)
        {
            // A null CompliantLevel is read as the enum's default value.
            if (userFieldValue.CompliantLevel.GetValueOrDefault() == CompliantLevel.Informational)
            {
                return ComplianceStatus.Informational;
            }

            if (userFieldValue.RequiresVerification && userFieldValue.ComplianceVerificationHistoryId == null)
            {
                return ComplianceStatus.BypassedVerification;
            }

            // IsDocumentRequired is nullable, and a null counts as not required.
            if (userFieldValue.IsDocumentRequired == true && userFieldValue.DocumentCount == 0)
            {
                return ComplianceStatus.NonCompliant;
            }

            // LongText, DateTime and Time have no case here, so reaching this switch with them
            // throws ArgumentOutOfRangeException.
            switch (userFieldValue.DataType)
            {
                case DramevioDataType.ShortText:
                case DramevioDataType.Number:
                case DramevioDataType.WholeNumber:
                case DramevioDataType.Date:
                    // A value with a null list value id is not a list choice and is compliant for
                    // these types.
                    if (userFieldValue.UserFieldListValueId != null && !userFieldValue.IsListValueCompliant)
                    {
                        return ComplianceStatus.NonCompliant;
                    }

                    return ComplianceStatus.Compliant;
                case DramevioDataType.YesNo:
                    if (userFieldValue.BoolValue != userFieldValue.CompliantBooleanValue)
                    {
                        return ComplianceStatus.NonCompliant;
                    }

                    return ComplianceStatus.Compliant;
                case DramevioDataType.DateRange:
                    // A null EndDateValue makes the comparison false, so a range with no end date
                    // is Expired; an end of today at 00:00 also gives Today < end false, so only
                    // an end later than today's midnight is Compliant.
                    if (!(DateTime.Today < userFieldValue.EndDateValue))
                    {
                        return ComplianceStatus.Expired;
                    }

                    return ComplianceStatus.Compliant;
                case DramevioDataType.RecordLookup:
                    return ComplianceStatus.Compliant;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when the mapped data is null; one adaptor creates a
        /// business object for each row and then copies that row's DTO properties onto it.
        /// </summary>
        public static List<IUserFieldValue> AdaptFromXmlData(string xmlData)
        {
            var list = new List<IUserFieldValue>();
            var data = XmlDataHelper.MapXmlData<IUserFieldValueSelectDto>(xmlData);
            if (data != null)
            {
                var adaptor = new UserFieldValueAdaptor();
                foreach (var item in data)
                {
                    var businessObject = adaptor.CreateCommonBusinessObject(item);
                    adaptor.CopyDtoPropertiesToBusinessObject(item, businessObject);
                    list.Add(businessObject);
                }
            }
            return list;
        }

        /// <summary>
        /// Only a saved value that has a positive verification history id and still requires
        /// verification can need re-verifying; then any IsDifferent change, including a new comment
        /// or a changed document, returns true. A new value, or one whose history id is null or 0,
        /// returns false without any comparison.
        /// </summary>
        public static bool WillRequireReVerifying(IUserFieldValue sourceItem, IUserFieldValue currentItem)
        {
            if (!currentItem.IsNew && (currentItem.ComplianceVerificationHistoryId ?? 0) > 0 && currentItem.RequiresVerification)
            {
                return IsDifferent(sourceItem, currentItem);
            }
            return false;
        }

        /// <summary>
        /// Sorting is ascending unless sortOrder is Descendant, and OrderBy is stable so ties keep
        /// their source order; any other column type returns the items unsorted as a new list.
        /// </summary>
        public static List<IUserFieldValue> GetSortedItems(IEnumerable<IUserFieldValue> sourceItems, SortItemColumnType sortColumnId, SortOrder sortOrder)
        {
            switch (sortColumnId)
            {
                case SortItemColumnType.Name:
                    return sortOrder != SortOrder.Descendant ? sourceItems.OrderBy(x => x.Name).ToList() : sourceItems.OrderByDescending(x => x.Name).ToList();
                case SortItemColumnType.Modified:
                    // The Modified column sorts on CreatedDateTime.
                    return sortOrder != SortOrder.Descendant ? sourceItems.OrderBy(x => x.CreatedDateTime).ToList() : sourceItems.OrderByDescending(x => x.CreatedDateTime).ToList();
                default:
                    return sourceItems.ToList();
            }
        }
    }
}
