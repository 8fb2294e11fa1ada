/*
 * Carries one person row of a search result as plain settable properties with no logic of its own,
 * extending CommonDataTransferObject and implementing ISearchResultPersonSelectDto, so every value
 * is whatever the filling code assigns.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
	public class SearchResultPersonSelectDto : CommonDataTransferObject, ISearchResultPersonSelectDto
    {
        public int PersonId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable, so a person with no gender list item holds null here rather than 0, while
        /// GenderName is a separate string set on its own.
        /// </summary>
        public int? GenderListItemId { get; set; }
        public string GenderName { get; set; }
        public byte MaritalStatus { get; set; }
        public string JobTitle { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so when nothing is assigned it reads as DateTime.MinValue rather
        /// than null; BirthDate behaves the same way.
        /// </summary>
        public DateTime LastContactedDateTime { get; set; }
        public byte RegistrationType { get; set; }
        public bool IsStudent { get; set; }
        public DateTime BirthDate { get; set; }
        public string Profile { get; set; }
        public string ShortComment { get; set; }
        public int PrimaryNationalityId { get; set; }
        public int TypeListItemId { get; set; }
        public string WarningText { get; set; }
        public int StatusListItemId { get; set; }
        public byte PreferredCommunicationMethod { get; set; }
        public bool ExcludeFromEmail { get; set; }
        public bool ExcludeFromMailShot { get; set; }
        public bool ExcludeFromSms { get; set; }
        public bool DoNotCall { get; set; }
        public string DefaultTelephone { get; set; }
        public string DefaultEmail { get; set; }
        public string WorkTelephone { get; set; }
        public string WorkEmailAddress { get; set; }
        public string FaxTelephone { get; set; }
        public string Address { get; set; }
        public string PostCode { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        /// <summary>
        /// Rank is a non-nullable int here, so an unset rank reads as 0 and cannot be told apart
        /// from a real rank of 0.
        /// </summary>
        public int Rank { get; set; }
        public byte SearchStatus { get; set; }
        /// <summary>
        /// Distance, Latitude and Longitude are nullable decimals, so a row without them can hold
        /// null instead of 0.
        /// </summary>
        public decimal? Distance { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }
}
