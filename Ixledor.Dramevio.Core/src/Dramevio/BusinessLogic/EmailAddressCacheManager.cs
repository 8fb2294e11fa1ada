/*
 * Keeps a persisted list of cached email-address entries and answers lookups against it by exact
 * address, by domain, and by company domain as a fallback. Lookups only count entries where
 * IsAccessGroupValid holds, and exact-address results put contacts before applicants and users.
 * Expiry uses a fixed 24-hour window from each entry's CreationTime, and
 * GetCreationTimeForExpireIn back-dates entries that should leave sooner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class EmailAddressCacheManager : BaseListSerialiser<CachedEmailAddressItem>
	{
		private const double ExpiryTimeInHours = 24.0;

		public EmailAddressCacheManager(IGlobalSettingManager globalSettingManager, IApplicationDataManager applicationDataManager, IBinaryDataHelper binaryDataHelper, bool isEncrypted) : base(binaryDataHelper, isEncrypted)
		{
			DomainMatchExclusions = globalSettingManager.Email.DomainMatchExclusions;
			base.FolderPath = applicationDataManager.OutlookCacheFolderPath;
			// The extension follows the storage mode: .dat when encrypted, .json otherwise.
			base.FileName = "EmailAddressCache" + (isEncrypted ? ".dat" : ".json");
		}

		public string[] DomainMatchExclusions { get; }

		public bool AnyDomain(string domain)
		{
			return !string.IsNullOrWhiteSpace(domain) && base.Items.Any((CachedEmailAddressItem i) => i.Domain.EqualsNeutral(domain) && i.IsAccessGroupValid);
		}

		public bool AnyMatchedEmail(string emailAddress)
		{
			if (string.IsNullOrWhiteSpace(emailAddress))
			{
				return false;
			}
			return base.Items.Any((CachedEmailAddressItem i) => i.IsMatched && i.EmailAddress.EqualsNeutral(emailAddress) && i.IsAccessGroupValid);
		}

		public int Count(string emailAddress)
		{
			if (string.IsNullOrWhiteSpace(emailAddress))
			{
				return 0;
			}
			return base.Items.Count((CachedEmailAddressItem i) => i.EmailAddress.EqualsNeutral(emailAddress) && i.IsAccessGroupValid);
		}

		public bool IsExcludedDomain(string domain)
		{
			return DomainMatchExclusions.ContainsNeutral(domain);
		}

		/// <summary>
		/// Returns the first company entry for the address's domain, or null when no domain can be
		/// read or the domain is in DomainMatchExclusions. IsFakeContact is set and the contact,
		/// person and user IDs are cleared on the result of Clone, not on the entry held in Items.
		/// </summary>
		public CachedEmailAddressItem GetByDomain(string emailAddress)
		{
			emailAddress = DramevioEmailHelper.CleanupSenderEmailAddress(emailAddress);
			string domain = DramevioEmailHelper.GetDomain(emailAddress);
			if (domain == null)
			{
				return null;
			}
			if (DomainMatchExclusions.ContainsNeutral(domain))
			{
				return null;
			}
			CachedEmailAddressItem cachedEmailAddressItem = (from i in base.Items
				where i.IsCompany && i.Domain.EqualsNeutral(domain) && i.IsAccessGroupValid
				select i).FirstOrDefault();
			if (cachedEmailAddressItem != null)
			{
				cachedEmailAddressItem = cachedEmailAddressItem.Clone(true);
				cachedEmailAddressItem.IsFakeContact = true;
				cachedEmailAddressItem.ContactId = null;
				cachedEmailAddressItem.PersonId = null;
				cachedEmailAddressItem.UserId = null;
			}
			return cachedEmailAddressItem;
		}

		public IList<CachedEmailAddressItem> GetByEmailAddresses(string emailAddress)
		{
			if (string.IsNullOrWhiteSpace(emailAddress))
			{
				return null;
			}
			emailAddress = DramevioEmailHelper.CleanupSenderEmailAddress(emailAddress);
			// Sorting puts IsContact entries first, then IsApplicant, then IsUser, and
			// GetByEmailAddress relies on that when it takes the first one.
			return (from i in base.Items
				where i.EmailAddress.EqualsNeutral(emailAddress) && i.IsAccessGroupValid
				orderby i.IsContact descending, i.IsApplicant descending, i.IsUser descending
				select i).ToList();
		}

		public CachedEmailAddressItem GetByEmailAddress(string emailAddress)
		{
			return GetByEmailAddresses(emailAddress)?.FirstOrDefault();
		}

		/// <summary>
		/// Back-dates a creation time so an entry outlives the 24-hour discard rule by only
		/// expiryTimeSpan: for two minutes the result is now minus 23 h 58 min, which passes the
		/// 24-hour limit two minutes later.
		/// </summary>
		public DateTime GetCreationTimeForExpireIn(TimeSpan expiryTimeSpan)
		{
			return DateTime.Now.AddHours(-24.0).Add(expiryTimeSpan);
		}

		public CachedEmailAddressItem GetExtendedDataForAddress(string emailAddress)
		{
			if (string.IsNullOrWhiteSpace(emailAddress))
			{
				return null;
			}
			// An exact address match wins, and the company domain match is only the fallback.
			return GetByEmailAddress(emailAddress) ?? GetByDomain(emailAddress);
		}

		protected override void OnDiscardExpiredCacheItems()
		{
			DateTime now = DateTime.Now;
			// ToList takes a snapshot of the expired entries before RemoveItem changes the
			// collection being filtered.
			foreach (CachedEmailAddressItem item in base.Items.Where((CachedEmailAddressItem i) => (now - i.CreationTime).TotalHours > 24.0).ToList())
			{
				RemoveItem(item);
			}
		}
	}
}
