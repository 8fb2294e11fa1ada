namespace Ixledor.Itris.Lib.Common
{
	/// <summary>
	/// These hold value names only; pair each with a path from ItrisRegistryPaths to read the
	/// registry.
	/// </summary>
	public struct ItrisRegistryKeys
	{
		public struct Itris
		{
			/// <summary>
			/// Home is the value name holding the home folder.
			/// </summary>
			public const string HomeFolderKey						= "Home";
            public const string LastEmailReceivedDateTimeKey        = "LastEmailReceivedDateTime";
            public const string LastEmailSentDateTimeKey	        = "LastEmailSentDateTime";
			public const string OutlookDataFolder					= "OutlookDataFolder";
            public const string ItrisProcessId                      = "ItrisProcessId";
		}
	}
}
