/*
 * Carries one person row from a search result as plain settable properties over
 * BaseSearchResultItem, with no derived values or logic of its own.
 */
using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    public class SearchResultPerson : BaseSearchResultItem, ISearchResultPerson, IBaseSearchResultItem, IBaseMainRecord, Ixledor.Common.Interfaces.BusinessObjects.ICommonBusinessObject, System.ComponentModel.INotifyPropertyChanged, IMainRecordExistenceStatistics
    {
        public int PersonId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MiddleName { get; set; }

        public string Title { get; set; }

        public int? GenderListItemId { get; set; }

        public string GenderName { get; set; }

        public MaritalStatusType MaritalStatus { get; set; }

        /// <summary>
        /// LastContactedDateTime and BirthDate are non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LastContactedDateTime { get; set; }

        public RegistrationType RegistrationType { get; set; }

        public bool IsStudent { get; set; }

        public DateTime BirthDate { get; set; }

        public string ShortComment { get; set; }

        public int PrimaryNationalityId { get; set; }

        public string WarningText { get; set; }

        public PreferredCommunicationMethodType PreferredCommunicationMethod { get; set; }

        /// <summary>
        /// The three Exclude flags and DoNotCall are independent booleans. Nothing here ties them
        /// to PreferredCommunicationMethod or to each other.
        /// </summary>
        public bool ExcludeFromEmail { get; set; }

        public bool ExcludeFromMailShot { get; set; }

        public bool ExcludeFromSms { get; set; }

        public bool DoNotCall { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        /// <summary>
        /// CompanyId is a plain int, so a person with no company set reads as 0 rather than null.
        /// </summary>
        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public SearchResultPerson()
        {
        }
    }
}
