/*
 * Maps each DistributionGroupRecipientType member to a display name through one static dictionary
 * built when the type is first used. Names returns that same mutable instance, so a change made by
 * any caller is seen everywhere. Looking up a member with no entry through the indexer throws
 * KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// An exhaustive class containing all dictionaries for DistributionGroupRecipients
	/// </summary>
	public static class DistributionGroupRecipientDictionaries
	{
		public static IDictionary<DistributionGroupRecipientType, string> Names => _names;

		private static IDictionary<DistributionGroupRecipientType, string> _names = new Dictionary<DistributionGroupRecipientType, string>
		{
			{DistributionGroupRecipientType.User, "User"},
			{DistributionGroupRecipientType.UserGroup, "User Group"},
			{DistributionGroupRecipientType.Team, "Team"},
			{DistributionGroupRecipientType.Division, "Division"},
			{DistributionGroupRecipientType.Department, "Department"},
			{DistributionGroupRecipientType.Address, "Address"}
		};
	}
}
