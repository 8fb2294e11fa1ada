namespace Ixledor.Itris.Lib.Common
{
	/// <summary>
	/// Paths are relative to a registry root that the caller chooses. Each nested path extends
	/// ItrisPath, so renaming that base means editing every path.
	/// </summary>
	public struct ItrisRegistryPaths
	{
		public struct Itris
		{
			public const string ItrisPath							= @"SOFTWARE\Ixledor\Itris";
			public const string FolderPathsPath						= @"SOFTWARE\Ixledor\Itris\FolderPaths";
            public const string Processes                           = @"SOFTWARE\Ixledor\Itris\Processes";
            public struct Agent
            {
                public const string ItrisAgentPath						= @"SOFTWARE\Ixledor\Itris\Agent";
            }
        }
	}
}
