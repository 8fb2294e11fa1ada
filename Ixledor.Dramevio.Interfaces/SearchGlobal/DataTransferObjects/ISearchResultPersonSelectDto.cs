using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultPersonSelectDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string MiddleName { get; set; }
        string Title { get; set; }
        int? GenderListItemId { get; set; }
        string GenderName { get; set; }
        byte MaritalStatus { get; set; }
        string JobTitle { get; set; }
        /// <summary>
        /// Not nullable, so a person never contacted holds DateTime.MinValue rather than null.
        /// Readers must treat that value as "no contact".
        /// </summary>
        DateTime LastContactedDateTime { get; set; }
        byte RegistrationType { get; set; }
        bool IsStudent { get; set; }
        /// <summary>
        /// Also not nullable, so an unknown birth date shows up as DateTime.MinValue, not null.
        /// </summary>
        DateTime BirthDate { get; set; }
        string Profile { get; set; }
        string ShortComment { get; set; }
        int PrimaryNationalityId { get; set; }
        int TypeListItemId { get; set; }
        string WarningText { get; set; }
        int StatusListItemId { get; set; }
        byte PreferredCommunicationMethod { get; set; }
        bool ExcludeFromEmail { get; set; }
        bool ExcludeFromMailShot { get; set; }
        bool ExcludeFromSms { get; set; }
        bool DoNotCall { get; set; }
        string DefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// TableId together with RecordId identifies the matched record, separately from PersonId.
        /// </summary>
        int TableId { get; set; }
        int RecordId { get; set; }
        int Rank { get; set; }
        byte SearchStatus { get; set; }
        /// <summary>
        /// Distance and the coordinates are null when no location applies to the match.
        /// </summary>
        decimal? Distance { get; set; }
        decimal? Latitude { get; set; }
        decimal? Longitude { get; set; }
}
}
