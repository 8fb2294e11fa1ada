using System.Collections.ObjectModel;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IBaseMandatoryFields
    {
            /// <summary>
        /// Removes custom field from the keywords list.
        /// </summary>
        /// <param name="customFieldId">Custom field id.</param>
        /// <returns>True if removed.</returns>
        bool RemoveCustomField(int customFieldId);
        /// <summary>
        /// Removes category from the keywords list.
        /// </summary>
        /// <param name="keywordCategoryId">Keyword category id.</param>
        /// <returns>True if removed.</returns>
        bool RemoveKeywordCategory(int keywordCategoryId);
        bool IsAssigneeRequired { get; set; }
        bool IsSourceRequired { get; set; }
        /// <summary>
        /// Zero means no record groups are required.
        /// </summary>
        int MinimumRecordGroups { get; set; }
        bool IsStatusRequired { get; set; }
        bool IsCategoryRequired { get; set; }
        bool IsTypeRequired { get; set; }
        bool IsAccessGroupRequired { get; set; }
        int? JobTitleMinimumLength { get; set; }
        /// <summary>
        /// Checks the phone number entry.
        /// </summary>
        /// <param name="phoneNumber">Phone number entered.</param>
        /// <returns>True if valid.</returns>
        bool IsPhoneNumberEntryValid(string phoneNumber);
        bool IsTelephoneNumberRequired { get; set; }
        /// <summary>
        /// Checks the email address entry.
        /// </summary>
        /// <param name="emailAddress">Email address entered.</param>
        /// <returns>True if valid.</returns>
        bool IsEmailAddressEntryValid(string emailAddress);
        bool IsEmailAddressRequired { get; set; }
        /// <summary>
        /// Checks the web address entry.
        /// </summary>
        /// <param name="webAddress">Web address entered.</param>
        /// <returns>True if valid.</returns>
        bool IsWebAddressEntryValid(string webAddress);
        bool IsWebAddressRequired { get; set; }
        MandatoryFieldEitherAllOption CommunicationOption { get; set; }
        int? AddressTextMinimumLength { get; set; }
        bool IsPostCodeRequired { get; set; }
        bool IsAddressLocationRequired { get; set; }
        /// <summary>
        /// Checks if the address group is valid or not.
        /// </summary>
        /// <param name="address">Address old text style.</param>
        /// <param name="postCode">Post code.</param>
        /// <param name="locationId">File location lookup.</param>
        bool IsAddressGroupValid(string address, string postCode, int? locationId);
        int? SummaryMinimumLength { get; set; }
        int? MinimumNumberOfKeywords { get; set; }
        MandatoryFieldEitherAllOption AddressOption { get; set; }
        /// <summary>
        /// Checks any option in address group.
        /// </summary>
        /// <param name="address">Address part.</param>
        /// <param name="postCode">Postcode.</param>
        /// <param name="locationId">Location id.</param>
        /// <returns>True if valid.</returns>
        bool IsAddressAnyOptionValid(string address, string postCode, int? locationId);
        /// <summary>
        /// Excluded from serialization because it is derived from the three communication flags.
        /// </summary>
        bool IsAnyCommunicationMandatory { get; }
        ObservableCollection<IMandatoryRecordAssignmentItem> Keywords { get; set; }
        ObservableCollection<IMandatoryRecordAssignmentItem> CustomFields { get; set; }
        bool IsJobFunctionRequired { get; set; }
        bool IsCareerLevelRequired { get; set; }
        bool IsWorkArrangementRequired { get; set; }
}
}
