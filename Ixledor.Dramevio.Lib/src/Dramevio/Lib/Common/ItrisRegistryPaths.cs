namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Paths are relative to a registry root that the caller chooses. Each nested path extends
	/// DramevioPath, so renaming that base means editing every path.
	/// </summary>
	public struct DramevioRegistryPaths
	{
		public struct Dramevio
		{
			public const string DramevioPath							= @"SOFTWARE\Ixledor\Dramevio";
			public const string FolderPathsPath						= @"SOFTWARE\Ixledor\Dramevio\FolderPaths";
            public const string Processes                           = @"SOFTWARE\Ixledor\Dramevio\Processes";
            public struct Agent
            {
                public const string DramevioAgentPath						= @"SOFTWARE\Ixledor\Dramevio\Agent";
            }
        }
	}
}
