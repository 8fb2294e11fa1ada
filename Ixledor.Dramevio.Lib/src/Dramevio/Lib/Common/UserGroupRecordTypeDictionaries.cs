/*
 * Maps UserGroupRecordType members to display names through one shared static mutable dictionary
 * exposed by Names. Looking up a member with no entry through the indexer throws
 * KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Ixledor.Dramevio.Lib.Common
{
	public class UserGroupRecordTypeDictionaries
	{
		public static IDictionary<UserGroupRecordType, string> Names => _names;

		private static IDictionary<UserGroupRecordType, string> _names = new Dictionary<UserGroupRecordType, string>
		{
			{UserGroupRecordType.Other, "Other"},
			{UserGroupRecordType.AccessGroup, "Access Group"},
			{UserGroupRecordType.UserGroup, "User Group"},
			{UserGroupRecordType.Team, "Team"},
			{UserGroupRecordType.Division, "Division"},
			{UserGroupRecordType.Department, "Department"},
			{UserGroupRecordType.Brand, "Brand"}
		};
	}
}
