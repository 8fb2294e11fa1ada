/*
 * Maps a pipe target to its base pipe-name constant; the server constructor appends the user name
 * to this result, giving each user a separate pipe.
 */
using System;
using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.Common.NamedPipes.Lib.Helpers
{
    public static class DramevioNamedPipeHelper
    {
        /// <summary>
        /// Determines the pipe name for the specified pipe target.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static String GetPipeNameForPipeTarget(DramevioNamedPipeTarget type)
        {
            switch (type)
            {
                case DramevioNamedPipeTarget.Dramevio:
                    return Constants.NamedPipeNames.Dramevio;
                // The management utility and launcher targets share one pipe name, so both reach
                // the same server.
                case DramevioNamedPipeTarget.DramevioManagementUtility:
                case DramevioNamedPipeTarget.DramevioLauncher:
                    return Constants.NamedPipeNames.DramevioLauncher;
                default:
                    // Any unmapped target value throws rather than returning a name.
                    throw new ArgumentOutOfRangeException("type", "The pipe name for the specified type has not been assigned!");
            }
        }
    }
}
