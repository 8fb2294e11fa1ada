/*
 * Converts login details to and from command-line switches of the form /SN:, /DN:, /UN: and /PW:.
 * LoginDetailsToArgs builds one space-separated string. ArgsToCredential reads each switch back
 * from the split arguments through ExtractArgument.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;


namespace Ixledor.Common.BusinessObjects.Helpers
{
    public static class CredentialHelper
    {
        #region Public Members

        public static ICredential ArgsToCredential(string[] args)
        {
            Credential credential = new Credential();

            // With fewer than three arguments, every field keeps its Credential default. With
            // three or more, any switch that is not found becomes null.
            if (args.Length >= 3)
            {
                credential.ServerName = ExtractArgument("SN", args);
                credential.DatabaseName = ExtractArgument("DN", args);
                credential.UserName = ExtractArgument("UN", args);
                credential.Password = ExtractArgument("PW", args);
            }

            return credential;
        }

        public static string LoginDetailsToArgs(string serverName, string databaseName, string userName, string password)
        {
            return "/SN:" + serverName + " /DN:" + databaseName + " /UN:" + userName + " /PW:" + password;
        }
        #endregion

        #region Private Members

        private static string ExtractArgument(string switchName, IEnumerable<string> args)
        {
            string result = null;

            foreach (var arg in args)
            {
                string trimmedArg = arg.Trim();

                // The match ignores case and must start at position zero of the trimmed argument,
                // so "/sn:X" matches SN. The first matching argument wins.
                if (trimmedArg.IndexOf("/" + switchName + ":", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // A fixed four characters are cut off: the slash, the two-letter switch and
                    // the colon. So "/UN:abc" gives "abc". This offset holds only for two-letter
                    // switch names.
                    result = trimmedArg.Substring(4, trimmedArg.Length - 4);
                    break;
                }
            }

            return result;
        }
        #endregion
    }
}
