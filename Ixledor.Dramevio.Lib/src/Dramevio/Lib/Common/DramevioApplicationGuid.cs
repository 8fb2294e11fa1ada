/*
 * Fixed Guid identities for the main application, the Outlook add-in, the management utility and
 * the launcher. They are static readonly rather than const because a Guid cannot be a C# constant.
 */
using System;

namespace Ixledor.Dramevio.Lib.Common
{
	public static class DramevioApplicationGuid
	{
		public static readonly Guid Dramevio = new Guid("C81F6ABF-2CC7-4FB1-8287-4FD6567B7BE5");
		public static readonly Guid OutlookAddin = new Guid("A9D5B529-5B98-4FBD-91E1-34D7611F3FD5");
		public static readonly Guid ManagementUtility = new Guid("D430676E-6CCB-443E-9B1B-A2A77FA35B59");
		public static readonly Guid DramevioLauncher = new Guid("A3F940A6-F868-4453-B32D-FC4B9354DE29");
	}
}
