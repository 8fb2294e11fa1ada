/*
 * Nested structs group string constants: the third-party folder name and the index file name.
 */
namespace Ixledor.Common.Deployment
{
    public struct Constants
    {
        public struct Path
        {
            public const string ThirdParty = "thirdparty";
        }

        /// <summary>
        /// Holds file related constants
        /// </summary>
        public struct File
        {
            public const string IndexFileName = "index.json";
        }
    }
}
