using System;
using System.IO;
using System.Linq;
using Ixledor.Common.Infrastructure.Logging.NLogImplementation;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Xunit;

namespace Ixledor.Tests.Logging
{
    public class LoggingTests
    {
        [Fact]
        public void NLogWrapperWritesJsonLogAndReadsItBack()
        {
            var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var log = new NLogWrapper(directory);

            log.Info("launcher started");
            log.Exception(new InvalidOperationException("download failed"));

            Assert.True(File.Exists(Path.Combine(directory, "Info.json")));
            var entries = log.GetLogs().ToList();
            Assert.Contains(entries, e => e.Message == "launcher started" && e.LogLevelSeverity == LogLevelSeverity.Info);
            Assert.Contains(entries, e => e.Message.Contains("download failed") && e.LogLevelSeverity == LogLevelSeverity.CriticalError);
            Assert.False(log.CheckLogLevelSeverity(LogLevel.Minimal));
            log.Level = (int)LogLevel.Minimal;
            Assert.True(log.CheckLogLevelSeverity(LogLevel.Minimal));
            Assert.False(log.CheckLogLevelSeverity(LogLevel.Detailed));
            Directory.Delete(directory, true);
        }
    }
}
