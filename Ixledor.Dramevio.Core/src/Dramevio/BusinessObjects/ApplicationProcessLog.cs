/*
 * Writes process messages to the shared info log only while IsLogginOn is true; the constructor
 * sets the flag, and callers can change it later.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class ApplicationProcessLog : IApplicationProcessLog
    {
        public ApplicationProcessLog(bool isLogginOn)
        {
            IsLogginOn = isLogginOn;
        }

        public Boolean IsLogginOn { get; set; }

        public bool Log(string processMessage)
        {
            if (!IsLogginOn)
            {
                return false;
            }

            Ixledor.Common.Lib.Infrastructure.Logging.Log.Info(processMessage);
            return false;
        }
    }
}
