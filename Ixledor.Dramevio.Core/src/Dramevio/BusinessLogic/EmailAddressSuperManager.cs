/*
 * Fills the email-address cache from the back end for addresses it cannot yet resolve, then saves
 * it. LoadIntoCache cleans the input, drops expired entries, collects addresses without a matched
 * cache entry, and passes that list to LoadEmailsIntoCache, which removes from it each address the
 * lookup returns. Whatever remains is stored by AddAsUnknownEmails as a short-lived unknown entry,
 * so those two calls must run in that order. The cache file is written only when some address was
 * unknown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class EmailAddressSuperManager
	{
		private readonly IEnumerable<string> _excludedDomainNames;

		public EmailAddressSuperManager(IGlobalSettingManager globalSettingManager, IApplicationDataManager applicationDataManager, IBinaryDataHelper binaryDataHelper)
		{
			DramevioCommonManager = new DramevioCommonManager();
			EmailAddressCacheManager = new EmailAddressCacheManager(globalSettingManager, applicationDataManager, binaryDataHelper, isEncrypted: true);
			// The cache is read from disk once, when this manager is built.
			EmailAddressCacheManager.ReadJsonFile(1000);
			_excludedDomainNames = globalSettingManager.Email.DomainMatchExclusions;
		}

		public EmailAddressCacheManager EmailAddressCacheManager { get; }

		public IDramevioCommonManager DramevioCommonManager { get; }

		private void AddAsUnknownEmails(IList<string> unknownEmails)
		{
			foreach (string unknownEmail in unknownEmails)
			{
				if (!EmailAddressCacheManager.AnyMatchedEmail(unknownEmail))
				{
					// IsMatched together with IsUnknown lets AnyMatchedEmail find this entry, so
					// GetUnknownEmailAddresses does not query the address again until it expires
					// about two minutes later.
					CachedEmailAddressItem newCachedItem = new CachedEmailAddressItem
					{
						IsMatched = true,
						IsUnknown = true,
						EmailAddress = unknownEmail,
						CreationTime = EmailAddressCacheManager.GetCreationTimeForExpireIn(TimeSpan.FromMinutes(2.0))
					};
					EmailAddressCacheManager.AddItem(newCachedItem);
				}
			}
		}

		private IList<string> GetUnknownEmailAddresses(IEnumerable<string> emailAddresses)
		{
			List<string> list = new List<string>();
			// Addresses are trimmed and deduplicated with ContainsNeutral, so an address repeated
			// in the input reaches the lookup once.
			foreach (string item in emailAddresses.Select((string i) => i.Trim()))
			{
				if (!EmailAddressCacheManager.AnyMatchedEmail(item) && !list.ContainsNeutral(item))
				{
					list.Add(item);
				}
			}
			return list;
		}

		private void LoadEmailsIntoCache(IList<string> unknownEmails, bool includeDomainLookup)
		{
			if (!unknownEmails.Any())
			{
				return;
			}
			ICollection<IEmailLookupData> collection = DramevioCommonManager.SelectEmailLookupData(unknownEmails, _excludedDomainNames, includeDomainLookup);
			if (!collection.Any())
			{
				return;
			}
			// Matched rows need at least one user, person or company ID; rows with a contact ID
			// sort first.
			List<IEmailLookupData> list = (from i in collection
				where i.IsMatched && (i.UserId > 0 || i.PersonId > 0 || i.CompanyId > 0)
				orderby i.CompanyContactId descending, i.PersonId descending, i.CompanyId descending, i.UserId descending
				select i).ToList();
			// Unmatched rows that have a company are grouped by domain, and after each domain's
			// company groups are flattened, at most two rows per domain are kept.
			List<IEmailLookupData> list2 = (from i in collection
				where !i.IsMatched && i.CompanyId > 0
				orderby i.CompanyContactId descending, i.CompanyId descending
				group i by i.Domain into g
				select g).SelectMany((IGrouping<string, IEmailLookupData> i) => (from g in i
				group g by g.CompanyId).SelectMany((IGrouping<int?, IEmailLookupData> x) => x.ToList()).Take(2)).ToList();
			// Both sets are merged and grouped by address, ignoring case, so one pass handles
			// every row for an address.
			foreach (IGrouping<string, IEmailLookupData> lookupItem in new List<IEmailLookupData>[2] { list, list2 }.SelectMany((List<IEmailLookupData> i) => i).ToLookup((IEmailLookupData k) => k.EmailAddress, (IEmailLookupData v) => v, StringComparer.InvariantCultureIgnoreCase))
			{
				IList<CachedEmailAddressItem> list3 = null;
				string text = unknownEmails.FirstOrDefault((string i) => lookupItem.Key.ContainsNeutral(i));
				if (text != null)
				{
					// Removing the address here keeps AddAsUnknownEmails from also storing it as
					// unknown, and any unknown or unmatched cache entries for it are dropped.
					unknownEmails.Remove(text);
					list3 = RemoveUnknownOrUnmatchedCachedItem(text);
				}
				foreach (IEmailLookupData item in lookupItem)
				{
					CachedEmailAddressItem newCachedItem = new CachedEmailAddressItem
					{
						IsMatched = item.IsMatched,
						CompanyId = item.CompanyId,
						CompanyName = item.CompanyName,
						ContactId = item.CompanyContactId,
						EmailAddress = item.EmailAddress,
						PersonId = item.PersonId,
						Title = item.PersonTitle,
						FirstName = item.PersonFirstName,
						MiddleName = item.PersonMiddleName,
						LastName = item.PersonLastName,
						UserId = item.UserId,
						AccessUserGroupId = item.AccessUserGroupId,
						CreationTime = DateTime.Now
					};
					// A remaining entry with the same UniqueItem is removed first, so a reload
					// replaces it instead of adding a duplicate.
					CachedEmailAddressItem cachedEmailAddressItem = list3?.FirstOrDefault((CachedEmailAddressItem i) => i.UniqueItem == newCachedItem.UniqueItem);
					if (cachedEmailAddressItem != null)
					{
						EmailAddressCacheManager.RemoveItem(cachedEmailAddressItem);
					}
					EmailAddressCacheManager.AddItem(newCachedItem);
				}
			}
		}

		private IList<CachedEmailAddressItem> RemoveUnknownOrUnmatchedCachedItem(string unknownEmail)
		{
			if (string.IsNullOrWhiteSpace(unknownEmail))
			{
				return null;
			}
			IList<CachedEmailAddressItem> byEmailAddresses = EmailAddressCacheManager.GetByEmailAddresses(unknownEmail);
			// Walks backwards so RemoveAt does not shift entries not yet visited; the returned
			// list holds only the entries that were kept.
			for (int num = byEmailAddresses.Count - 1; num >= 0; num--)
			{
				CachedEmailAddressItem cachedEmailAddressItem = byEmailAddresses[num];
				if (cachedEmailAddressItem?.IsUnknown == true || cachedEmailAddressItem?.IsMatched == false)
				{
					EmailAddressCacheManager.RemoveItem(cachedEmailAddressItem);
					byEmailAddresses.RemoveAt(num);
				}
			}
			return byEmailAddresses;
		}

		public void LoadIntoCache(ref List<string> emailAddresses, bool includeDomainLookup)
		{
			DramevioEmailHelper.CleanupSenderEmailAddresses(ref emailAddresses);
			if (emailAddresses.Any())
			{
				EmailAddressCacheManager.DiscardExpiredCacheItems(1000);
				IList<string> unknownEmailAddresses = GetUnknownEmailAddresses(emailAddresses);
				if (unknownEmailAddresses.Any())
				{
					LoadEmailsIntoCache(unknownEmailAddresses, includeDomainLookup);
					AddAsUnknownEmails(unknownEmailAddresses);
					EmailAddressCacheManager.WriteJsonFile(1000);
				}
			}
		}
	}
}
