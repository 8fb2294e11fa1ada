/*
 * Combines the mandatory-field settings of several company roles into one set of rules for a
 * company that plays all of them. MergeCompany gathers the role settings selected by its flags and
 * runs three passes over them in order. First, a reflection pass covers every readable and
 * writable property: booleans are ORed, nullable integers keep the largest positive value, and
 * assignment arrays are unioned. Then a communication pass and an address pass rework the
 * Either/All options. These two run last, so their assignments replace whatever the reflection
 * pass wrote to the same properties. A separate method checks a start and end date pair.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessObjects.MandatoryFields;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixledor.Dramevio.Helpers
{
    public static class MandatoryFieldsHelper
    {
        /// <summary>
        /// Each role property of the manager is cast to MandatoryFieldsCompany, so a value of
        /// another type throws InvalidCastException. With no flags set the list is empty. Booleans
        /// then stay as constructed, nullable integers become null and arrays become empty, and
        /// both option passes set All with nothing required and no address length.
        /// </summary>
        public static MandatoryFieldsCompany MergeCompany(
            IMandatoryFieldManager manager,
            bool isCustomer,
            bool isAgency,
            bool isSupplier,
            bool isCompetitor,
            bool isUmbrella
        )
        {
            var dest = new MandatoryFieldsCompany();
            var allFields = new List<MandatoryFieldsCompany>();

            if (isCustomer)
                allFields.Add((MandatoryFieldsCompany)manager.Customer);
            if (isAgency)
                allFields.Add((MandatoryFieldsCompany)manager.Agency);
            if (isSupplier)
                allFields.Add((MandatoryFieldsCompany)manager.Supplier);
            if (isCompetitor)
                allFields.Add((MandatoryFieldsCompany)manager.Competitor);
            if (isUmbrella)
                allFields.Add((MandatoryFieldsCompany)manager.UmbrellaCompany);

            Merge(allFields, ref dest);
            MergeCommunicationOptions(allFields, dest);
            MergeAddressOptions(allFields, dest);

            return dest;
        }

        private static void MergeAddressOptions(IEnumerable<MandatoryFieldsCompany> toMerge,
                                                MandatoryFieldsCompany companyFields)
        {
            var require = false;
            int? requireLength = null;
            var requirePostCode = false;
            var requireLocation = false;

            var requireEither = false;
            int? requireEitherLength = null;
            var requireLocationEither = false;

            foreach (var company in toMerge)
            {
                // Companies with the Either option feed the require* variables, and all others,
                // whatever their option, feed the requireEither* variables. Each side keeps its
                // largest positive minimum length and ORs its flags.
                if (company.AddressOption == MandatoryFieldEitherAllOption.Either)
                {
                    require = true;
                    if (company.AddressTextMinimumLength > 0 && (!requireLength.HasValue || requireLength < company.AddressTextMinimumLength))
                        requireLength = company.AddressTextMinimumLength;
                    requirePostCode = requirePostCode || company.IsPostCodeRequired;
                    requireLocation = requireLocation || company.IsAddressLocationRequired;
                }
                else
                {
                    if (company.AddressTextMinimumLength > 0 && (!requireEitherLength.HasValue || requireEitherLength < company.AddressTextMinimumLength))
                        requireEitherLength = company.AddressTextMinimumLength;
                    requireEither = requireEither || company.IsPostCodeRequired;
                    requireLocationEither = requireLocationEither || company.IsAddressLocationRequired;
                }
            }

            // One Either company is enough to make the merged option Either, combining both sides;
            // otherwise only the non-Either side counts.
            if (require)
            {
                companyFields.AddressOption = MandatoryFieldEitherAllOption.Either;
                // GetValueOrDefault treats a missing length as 0, and a tie picks
                // requireEitherLength. Example: an Either company needing 10 characters and an All
                // company needing 20 give 20; if both are null, the result is null.
                companyFields.AddressTextMinimumLength = requireLength.GetValueOrDefault() > requireEitherLength.GetValueOrDefault() ? requireLength : requireEitherLength;
                companyFields.IsPostCodeRequired = requirePostCode || requireEither;
                companyFields.IsAddressLocationRequired = requireLocation || requireLocationEither;
            }
            else
            {
                companyFields.AddressOption = MandatoryFieldEitherAllOption.All;
                companyFields.AddressTextMinimumLength = requireEitherLength;
                companyFields.IsPostCodeRequired = requireEither;
                companyFields.IsAddressLocationRequired = requireLocationEither;
            }
        }

        /// <summary>
        /// Follows the same Either/All shape as the address pass, for email, telephone and web. It
        /// takes the base type, so any BaseMandatoryFields list can be merged.
        /// </summary>
        private static void MergeCommunicationOptions(IEnumerable<BaseMandatoryFields> fieldsList, BaseMandatoryFields targetFields)
        {
            bool require = false;
            bool customerTelephone = false;
            bool customerWeb = false;
            bool customerEmail = false;

            bool telephone = false;
            bool web = false;
            bool email = false;

            foreach (var fields in fieldsList)
            {
                // An entry that requires no communication is skipped, so its option cannot turn
                // the merged result into Either.
                if (!fields.HasAnyCommunicationRequired)
                    continue;

                // Options other than Either and All match no case and contribute nothing.
                switch (fields.CommunicationOption)
                {
                    case MandatoryFieldEitherAllOption.Either:
                        require = true;
                        if (fields.IsEmailAddressRequired)
                            customerEmail = true;
                        if (fields.IsTelephoneNumberRequired)
                            customerTelephone = true;
                        if (fields.IsWebAddressRequired)
                            customerWeb = true;
                        break;
                    case MandatoryFieldEitherAllOption.All:
                        if (fields.IsEmailAddressRequired)
                            email = true;
                        if (fields.IsTelephoneNumberRequired)
                            telephone = true;
                        if (fields.IsWebAddressRequired)
                            web = true;
                        break;
                }
            }

            // Example: a customer with Either and email, plus a supplier with All and telephone,
            // merge to Either with both email and telephone required.
            if (require)
            {
                targetFields.CommunicationOption = MandatoryFieldEitherAllOption.Either;
                targetFields.IsEmailAddressRequired = customerEmail || email;
                targetFields.IsTelephoneNumberRequired = customerTelephone || telephone;
                targetFields.IsWebAddressRequired = customerWeb || web;
            }
            else
            {
                targetFields.CommunicationOption = MandatoryFieldEitherAllOption.All;
                targetFields.IsEmailAddressRequired = email;
                targetFields.IsTelephoneNumberRequired = telephone;
                targetFields.IsWebAddressRequired = web;
            }
        }

        /// <summary>
        /// Ordering is checked first, and only when both dates exist, so an end before the start is
        /// reported even when the field is not required.
        /// </summary>
        public static StartEndDateValidationType GetStartEndDateValidationStatus(DateTime? startDate, DateTime? endDate, bool isRequired,
                                                     DateTime? targetDateTime)
        {
            if (endDate.HasValue && startDate.HasValue && endDate < startDate)
                return StartEndDateValidationType.SecondDateSmallerThanFirstDate;

            if (!isRequired)
            {
                // No further validation is needed.
                return StartEndDateValidationType.None;
            }

            // Only targetDateTime decides whether a required value is present; startDate and
            // endDate are not consulted for this.
            if (targetDateTime == null)
                return StartEndDateValidationType.ValueRequired;

            return StartEndDateValidationType.None;
        }

        // This function uses reflection to merge a collection of items of the same mandatoryfields type
        private static void Merge<T>(ICollection<T> toMerge, ref T result)
        {
            // Properties lacking a getter or a setter are left out, since the merge both reads and
            // writes each one.
            var properties = typeof (T).GetProperties().Where(x => x.CanRead && x.CanWrite);
            foreach (var prop in properties)
                MergeProperty(prop, toMerge, ref result);
        }

        // This is a helper function used for merging the property of an object using reflection
        private static void MergeProperty<T>(PropertyInfo prop, ICollection<T> toMerge, ref T result)
        {
            // Only bool, int? and MandatoryRecordAssignmentItem[] properties are merged; a
            // property of any other type keeps the value it has on result.
            if (prop.PropertyType == typeof (bool))
            {
                foreach (var item in toMerge)
                {
                    // Stops at the first true. If none is true, result is not written, so it keeps
                    // its current value rather than being set to false.
                    if ((bool) prop.GetValue(item, null))
                    {
                        prop.SetValue(result, true, null);
                        return;
                    }
                }
            }
            else if (prop.PropertyType == typeof (int?))
            {
                int? val = null;

                foreach (var item in toMerge)
                {
                    var itemVal = (int?) prop.GetValue(item, null);
                    // && binds tighter than ||, so the first value is taken only when positive,
                    // and later ones only when larger. A null itemVal never compares greater.
                    // Example: 0, 5, 3 gives 5; only zeros and nulls give null.
                    if (!val.HasValue && itemVal > 0 || itemVal > val)
                        val = itemVal;
                }

                // Written even when null, replacing any value result held.
                prop.SetValue(result, val, null);
            }
            else if (prop.PropertyType == typeof (MandatoryRecordAssignmentItem[]))
            {
                var arr = new List<MandatoryRecordAssignmentItem>();

                foreach (var item in toMerge)
                {
                    var subItem = (MandatoryRecordAssignmentItem[])prop.GetValue(item, null);
                    // A null array on any selected role throws here.
                    for (var j = 0; j < subItem.Length; j++)
                    {
                        var newItem = subItem[j];
                        // Duplicates by DataType and RecordId are dropped, keeping the first one
                        // met in role order.
                        if (!arr.Any(x => x.DataType == newItem.DataType && x.RecordId == newItem.RecordId))
                            arr.Add(newItem);
                    }
                }

                prop.SetValue(result, arr.ToArray(), null);
            }
        }

    }
}
