/*
 * Holds a person's names, registration type, job title and linked company contacts, and lets a
 * bound view step through those contacts one at a time. InitialiseSubItemIndexing sets the
 * starting position and should run before GetPriorContactId or GetNextContactId. Those two methods
 * wrap around the list and raise change notifications so that bound properties refresh. Index -1
 * stands for the person themselves, and it is a stop only when the person is both an applicant and
 * a contact.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonDuplicate : CommonBusinessObject, IPersonDuplicate, INotifyPropertyChanged
    {
        public PersonDuplicate()
        {

        }
        #region Properties
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Initials => PersonNameHelper.Initials(FirstName, LastName);

        public string Name => PersonNameHelper.FullName(FirstName, LastName);

        public RegistrationType RegistrationType { get; set; }

        public bool IsApplicant => RegistrationType == RegistrationType.Lodger || RegistrationType == RegistrationType.Developer;

        public string JobTitle { get; set; }

        /// <summary>
        /// Prefers the current contact's job title, then the person's own, then an empty string.
        /// </summary>
        public string PersonOrContactJobTitle => ((IBaseMainRecord)NavigatingContact)?.JobTitle ?? JobTitle ?? string.Empty;

        public IList<ICompanyContact> Contacts { get; set; }

        public bool IsContact { get { return ContactCount > 0; } }

        public int? StatusColour { get; set; }

        public int ContactCount { get { return Contacts?.Count ?? 0; } }

        /// <summary>
        /// &amp;&amp; binds before ||, so navigation needs two or more stops: the person plus a
        /// contact, or several contacts.
        /// </summary>
        public bool IsNavigationEnabled { get { return IsContact && IsApplicant || ContactCount > 1; } }

        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        public IList<IAddressLink> Addresses { get; set; }

        public IList<ICommunication> Communications { get; set; }

        #endregion

        #region Contact Navigation

        private int _firstNavigatingContactIndex;
        private int _navigatingContactIndex;

        /// <summary>
        /// Returns 0 when there are no contacts or when positioned on the person (-1).
        /// </summary>
        public int NavigatingContactId { get { return ContactCount == 0 || _navigatingContactIndex < 0 ? 0 : Contacts[_navigatingContactIndex].Id; } }

        public bool IsNavigatingContactApplicant => _navigatingContactIndex == -1;

        public void InitialiseSubItemIndexing()
        {
            if (IsApplicant && IsContact)
            {
                // Starting at -1 puts the person first, ahead of contact 0.
                _firstNavigatingContactIndex = -1;
                _navigatingContactIndex = -1;
            }
            else
            {
                _firstNavigatingContactIndex = 0;
                _navigatingContactIndex = 0;
            }
        }

        public int GetPriorContactId()
        {
            _navigatingContactIndex--;

            // Backward wrap: with 3 contacts and a first index of -1, stepping back from -1 gives
            // -2, which wraps to 2.
            if (_navigatingContactIndex < _firstNavigatingContactIndex)
            {
                // With no contacts this gives -1, so the id below is 0.
                _navigatingContactIndex = ContactCount - 1;
            }

            int id = _navigatingContactIndex == -1
                ? 0
                : Contacts[_navigatingContactIndex].Id;

            // Notifies so that bindings to the navigated contact refresh.
            OnPropertyChanged(nameof(IsNavigatingContactApplicant));
            OnPropertyChanged(nameof(PersonOrContactJobTitle));

            return id;
        }

        public int GetNextContactId()
        {
            _navigatingContactIndex++;
            // Forward wrap: with 3 contacts, stepping from 2 to 3 resets to the first index, -1 or
            // 0.
            if (_navigatingContactIndex > ContactCount - 1)
            {
                _navigatingContactIndex = _firstNavigatingContactIndex;
            }

            // An id of 0 means the person rather than a contact.
            int id = _navigatingContactIndex == -1
                ? 0
                : Contacts[_navigatingContactIndex].Id;

            OnPropertyChanged(nameof(PersonOrContactJobTitle));
            OnPropertyChanged(nameof(IsNavigatingContactApplicant));

            return id;
        }

        /// <summary>
        /// Null while positioned on the person or when there are no contacts.
        /// </summary>
        public ICompanyContact NavigatingContact =>
            _navigatingContactIndex >= 0 && ContactCount > 0
                ? Contacts[_navigatingContactIndex]
                : null;

        #endregion Contact Navigation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
