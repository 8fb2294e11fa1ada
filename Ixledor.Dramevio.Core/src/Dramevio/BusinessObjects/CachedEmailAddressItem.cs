/*
 * Cached lookup result for an email address, linking it to user, contact, person or company
 * records by id. Setting EmailAddress also derives Domain. GetSourceRecordId and GetSourceTableId
 * walk the same priority order, so ToTableRecordId pairs a matching id and table. The
 * classification flags read the same ids.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CachedEmailAddressItem : BaseCachableItem
    {
        #region Fields

        private string _emailAddress;
        #endregion

        #region Properties

        #region Sql fields

        [DataMember(Name = "IsMatched")]
        public bool IsMatched { get; set; }

        [DataMember(Name = "IsUnknown")]
        public bool IsUnknown { get; set; }

        [DataMember(Name = "EmailAddress")]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (_emailAddress == value) return;

                _emailAddress = value;
                Domain = _emailAddress.IsEmail() ? new MailAddressWrapper(_emailAddress).MailAddress?.Host : _emailAddress;
            }
        }

        [DataMember(Name = "Title")]
        public string Title { get; set; }

        [DataMember(Name = "FirstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "MiddleName")]
        public string MiddleName { get; set; }

        [DataMember(Name = "LastName")]
        public string LastName { get; set; }

        [DataMember(Name = "PersonId")]
        public int? PersonId { get; set; }

        [DataMember(Name = "CompanyId")]
        public int? CompanyId { get; set; }

        [DataMember(Name = "CompanyName")]
        public string CompanyName { get; set; }

        [DataMember(Name = "ContactId")]
        public int? ContactId { get; set; }

        [DataMember(Name = "UserId")]
        public int? UserId { get; set; }

        [DataMember(Name = "AccessUserGroupId")]
        public int? AccessUserGroupId { get; set; }
        #endregion

        #region Convenience properties and methods

        public string Name => PersonNameHelper.FullName(FirstName, LastName);

        public string Domain { get; private set; }

        /// <summary>
        /// A person with no user is an applicant without a ContactId and a contact with one.
        /// IsCompany is checked separately, so an item can be both a contact and a company.
        /// </summary>
        public bool IsApplicant => UserId == null && PersonId != null && ContactId == null;

        public bool IsCompany => CompanyId != null;

        public bool IsContact => UserId == null && PersonId != null && ContactId != null;

        public bool IsFakeContact { get; set; }

        public bool IsUser => UserId != null;

        public string UniqueItem => $"{IsMatched}{EmailAddress}{CompanyId}{ContactId}{PersonId}{UserId}";

        /// <summary>
        /// A null group means no restriction. Otherwise the group must be among the current user's
        /// access group ids from StaticUserProxy.
        /// </summary>
        public bool IsAccessGroupValid => AccessUserGroupId == null || StaticUserProxy.UserProxy.User.UserAccessGroupIds.Contains(AccessUserGroupId.Value);

        /// <summary>
        /// Priority is user, then fake contact (which returns 0), then contact, then person, then
        /// company, and skipContact skips both contact steps. A lifted comparison such as UserId
        /// &gt; 0 is false for null, so null and non-positive ids are passed over. Example: UserId
        /// null, ContactId 7, PersonId 3 returns 7, or 3 with skipContact.
        /// </summary>
        public int GetSourceRecordId(bool skipContact = false)
        {
            if (UserId > 0)
                return UserId.GetValueOrDefault();
            if (IsFakeContact && !skipContact)
                return 0;
            if (ContactId > 0 && !skipContact)
                return ContactId.GetValueOrDefault();
            if (PersonId > 0)
                return PersonId.GetValueOrDefault();
            if (CompanyId > 0)
                return CompanyId.GetValueOrDefault();
            return 0;
        }

        /// <summary>
        /// Keeps the same branch order as GetSourceRecordId, so the table matches the id returned
        /// for the same skipContact value.
        /// </summary>
        public DramevioTableId GetSourceTableId(bool skipContact = false)
        {
            if (UserId > 0)
                return DramevioTableId.UserDetails;
            if (IsFakeContact && !skipContact)
                return DramevioTableId.FakeContact;
            if (ContactId > 0 && !skipContact)
                return DramevioTableId.CompanyContact;
            if (PersonId > 0)
                return DramevioTableId.Person;
            if (CompanyId > 0)
                return DramevioTableId.Company;
            return DramevioTableId.None;
        }

        /// <summary>
        /// Always marked primary, and both lookups use the default skipContact of false.
        /// </summary>
        public ITableRecordId ToTableRecordId()
        {
            return new TableRecordId
            {
                IsPrimary = true,
                RecordId = GetSourceRecordId(),
                TableId = GetSourceTableId()
            };
        }
        #endregion

        #endregion
    }
}
