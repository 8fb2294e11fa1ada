/*
 * Converts one person row of a global search result into a SearchResultPerson. It copies the
 * columns and casts the marital status, registration type, preferred communication method and
 * search status codes to their enums. Like the document adaptor, it builds no image group and
 * parses no XML, and none of its enum columns go through the nullable ternary pattern.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    public class SearchResultPersonAdaptor
        : BaseAdaptor<ISearchResultPerson, ISearchResultPersonSelectDto>
    {
        /// <summary>
        /// Each call returns a new object built only from item; a null item throws
        /// NullReferenceException on the first read. item.Id is never read, so only TableId and
        /// RecordId identify the underlying record.
        /// </summary>
        public override ISearchResultPerson CreateBusinessObject( ISearchResultPersonSelectDto item )
        {
            // The enum casts are unchecked numeric conversions: a MaritalStatus code with no
            // matching member still yields a MaritalStatusType holding that number instead of an
            // error. BirthDate, DoNotCall and the exclusion flags are passed through exactly as
            // the DTO supplies them.
            return new SearchResultPerson()
            {
                PersonId = item.PersonId,
                FirstName = item.FirstName,
                LastName = item.LastName,
                MiddleName = item.MiddleName,
                Title = item.Title,
                GenderListItemId = item.GenderListItemId,
                GenderName = item.GenderName,
                MaritalStatus = (Ixledor.Dramevio.Lib.People.MaritalStatusType)item.MaritalStatus,
                JobTitle = item.JobTitle,
                LastContactedDateTime = item.LastContactedDateTime,
                RegistrationType = (Ixledor.Dramevio.Lib.People.RegistrationType)item.RegistrationType,
                IsStudent = item.IsStudent,
                BirthDate = item.BirthDate,
                Profile = item.Profile,
                ShortComment = item.ShortComment,
                PrimaryNationalityId = item.PrimaryNationalityId,
                TypeListItemId = item.TypeListItemId,
                WarningText = item.WarningText,
                StatusListItemId = item.StatusListItemId,
                PreferredCommunicationMethod = (Ixledor.Dramevio.Lib.People.PreferredCommunicationMethodType)item.PreferredCommunicationMethod,
                ExcludeFromEmail = item.ExcludeFromEmail,
                ExcludeFromMailShot = item.ExcludeFromMailShot,
                ExcludeFromSms = item.ExcludeFromSms,
                DoNotCall = item.DoNotCall,
                DefaultTelephone = item.DefaultTelephone,
                DefaultEmail = item.DefaultEmail,
                Address = item.Address,
                PostCode = item.PostCode,
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                TableId = item.TableId,
                RecordId = item.RecordId,
                Rank = item.Rank,
                SearchStatus = (Ixledor.Dramevio.Lib.Common.SearchResultStatus)item.SearchStatus,
                Distance = item.Distance,
                Latitude = item.Latitude,
                Longitude = item.Longitude
            };
        }
    }
}
