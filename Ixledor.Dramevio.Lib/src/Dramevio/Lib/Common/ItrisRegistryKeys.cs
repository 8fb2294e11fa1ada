namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// These hold value names only; pair each with a path from DramevioRegistryPaths to read the
	/// registry.
	/// </summary>
	public struct DramevioRegistryKeys
	{
		public struct Dramevio
		{
			/// <summary>
			/// Home is the value name holding the home folder.
			/// </summary>
			public const string HomeFolderKey						= "Home";
            public const string LastEmailReceivedDateTimeKey        = "LastEmailReceivedDateTime";
            public const string LastEmailSentDateTimeKey	        = "LastEmailSentDateTime";
			public const string OutlookDataFolder					= "OutlookDataFolder";
            public const string DramevioProcessId                      = "DramevioProcessId";
		}
	}
}
