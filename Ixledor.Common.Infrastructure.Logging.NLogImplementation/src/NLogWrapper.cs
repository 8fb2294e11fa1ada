/*
 * Implements the common ILog interface on top of NLog. The constructor builds a process-wide NLog
 * configuration, and the logging methods send events through one logger. Each event goes to a
 * per-level JSON file, falls back to the Windows Application event log if that write fails, and is
 * also written to a plain-text debug file. GetLogs reads the JSON files back into LogEntry objects
 * by rendering the json target's file names, and the clear methods delete live and archived files,
 * optionally only those last modified before a cutoff. Because NLog.LogManager.Configuration is
 * global, constructing another instance replaces the targets used by every earlier one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using LogLevel = Ixledor.Common.Lib.Infrastructure.Logging.LogLevel;

namespace Ixledor.Common.Infrastructure.Logging.NLogImplementation
{
	public class NLogWrapper : ILog
	{
		/// <summary>
		/// An NLog layout that resolves at write time to a Logs folder under the application base
		/// directory, named after the process.
		/// </summary>
		private const string DefaultLogDirectory = @"${baseDir}/Logs/${processname}";
		private const string DefaultMessageLayout = @"${longdate} - ${level:uppercase=true}${newline}${message}${newline}";

		private readonly string _logDirectoryPath;
		private LogLevel _logLevel;
		private Logger _logger;
		/// <summary>
		/// The lowest level the fallback rule accepts: Trace by default, or Debug when the
		/// constructor is told to leave out trace logging.
		/// </summary>
		private readonly NLog.LogLevel _loggingRuleMinLevel;

		public NLogWrapper(string logDirectoryPath = null, bool includeTraceLogging = true)
		{
			_logDirectoryPath = !string.IsNullOrEmpty(logDirectoryPath) ? logDirectoryPath : DefaultLogDirectory;
			_loggingRuleMinLevel = includeTraceLogging ? NLog.LogLevel.Trace : NLog.LogLevel.Debug;
			ConfigureNLog();
		}

		/// <summary>
		/// The threshold compared by CheckLogLevelSeverity. Reading it while it is Undefined
		/// switches it to All and passes a message to Log.MissingConfigurationSetting before
		/// returning.
		/// </summary>
		public int Level
		{
			get
			{
				if (_logLevel == LogLevel.Undefined)
				{
					_logLevel = LogLevel.All;
					Log.MissingConfigurationSetting("Logging level has not been set or has been set to undefined in the config. BaseLog has now set level to {0}".FormatWith(_logLevel));
				}

				return (int)_logLevel;
			}
			set
			{
				_logLevel = (LogLevel)value;
			}
		}

		/// <summary>
		/// Renders the json target's file name for a sample Info event, such as
		/// &lt;dir&gt;/Info.json, and strips .json to give &lt;dir&gt;/Info. That is the Info file
		/// without its extension, not a folder, so callers take its parent directory. Returns null
		/// when no target named json is configured.
		/// </summary>
		public string GetLogDirectoryPath()
		{
			var allTargets = NLog.LogManager.Configuration.AllTargets;
			var jsonTarget = allTargets.FirstOrDefault(t => t.Name == "json") as FileTarget;
			if (jsonTarget == null)
			{
				return null;
			}

			var logEvent = new LogEventInfo { Level = NLog.LogLevel.Info, TimeStamp = DateTime.Now };
			return Path.GetFullPath(jsonTarget.FileName.Render(logEvent)).Replace(".json", string.Empty);
		}

		/// <summary>
		/// Does the same rendering for the archive name: &lt;dir&gt;/Archive/Info/{#}.json with
		/// {#}.json removed leaves the Info archive folder, &lt;dir&gt;/Archive/Info/.
		/// </summary>
		public string GetArchiveDirectoryPath()
		{
			var allTargets = NLog.LogManager.Configuration.AllTargets;
			var jsonTarget = allTargets.FirstOrDefault(t => t.Name == "json") as FileTarget;
			if (jsonTarget == null)
			{
				return null;
			}

			var logEvent = new LogEventInfo { Level = NLog.LogLevel.Info, TimeStamp = DateTime.Now };
			return Path.GetFullPath(jsonTarget.ArchiveFileName.Render(logEvent)).Replace("{#}.json", string.Empty);
		}

		/// <summary>
		/// Returns true when the numeric value of level is no greater than Level, which goes
		/// through the getter and so promotes an Undefined threshold to All first.
		/// </summary>
		public bool CheckLogLevelSeverity(LogLevel level)
		{
			if ((int)level > Level)
			{
				return false;
			}

			return true;
		}

		public void Trace(string message)
		{
			LogEvent(NLog.LogLevel.Trace, message);
		}

		public void Info(string message)
		{
			LogEvent(NLog.LogLevel.Info, message);
		}

		public void Warning(string message)
		{
			LogEvent(NLog.LogLevel.Warn, message);
		}

		public void Error(string message)
		{
			LogEvent(NLog.LogLevel.Error, message);
		}

		/// <summary>
		/// Builds a multi-line report and logs it at Fatal. It holds the throwing method and its
		/// declaring type when known, the IL offset of the top stack frame, the Exception.Data
		/// entries whose key and value are both strings, and then the exception's full ToString
		/// text.
		/// </summary>
		public void Exception(Exception exception)
		{
			var exceptionLog = new StringBuilder();

			if (exception.TargetSite != null)
			{
				exceptionLog.AppendLine(string.Format("DeclaringType: {0}", exception.TargetSite.DeclaringType));
				exceptionLog.AppendLine(string.Format("TargetSite: {0}", exception.TargetSite));
			}

			var stackTrace = new StackTrace(exception, true);
			// When there are no frames the offset is -1, which the x2 format prints as 0xffffffff.
			var ilOffset = stackTrace.GetFrame(0)?.GetILOffset() ?? -1;
			exceptionLog.AppendLine(string.Format("IL Offset: 0x{0:x2}", ilOffset));

			if (exception.Data.Count > 0)
			{
				var additionalInfomation = exception.Data
					.Cast<DictionaryEntry>()
					.Where(de => de.Key is string && de.Value is string)
					.ToDictionary(de => (string)de.Key, de => (string)de.Value);

				exceptionLog.AppendLine("Additional Information:");

				foreach (var pair in additionalInfomation)
				{
					exceptionLog.AppendLine(string.Format("\t{0}: {1}", pair.Key, pair.Value));
				}

                exceptionLog.AppendLine();
                exceptionLog.AppendLine();
            }

			exceptionLog.AppendLine(string.Format("{0}", exception));
			LogEvent(NLog.LogLevel.Fatal, exceptionLog.ToString());
		}

		/// <summary>
		/// Walks every NLog logging level and renders the json target for each one. This finds both
		/// the live file, such as &lt;dir&gt;/Warn.json, and that level's archive folder, such as
		/// &lt;dir&gt;/Archive/Warn/. Each line of every file found adds one entry. Returns an
		/// empty list when there is no json target.
		/// </summary>
		public IEnumerable<ILogEntry> GetLogs()
		{
			ICollection<ILogEntry> logList = new List<ILogEntry>();
			var allTargets = NLog.LogManager.Configuration.AllTargets;
			var jsonTarget = allTargets.FirstOrDefault(t => t.Name == "json") as FileTarget;
			if (jsonTarget == null)
			{
				return logList;
			}

			foreach (var logLevel in NLog.LogLevel.AllLoggingLevels)
			{
				var logEvent = new LogEventInfo { Level = logLevel, TimeStamp = DateTime.Now };
				var filePath = jsonTarget.FileName.Render(logEvent);
				if (File.Exists(filePath))
				{
					AddToLogList(filePath, ref logList);
				}

				// The rendered archive name still contains the literal {#}.json placeholder, so
				// removing it leaves the folder path.
				var archiveFilePath = jsonTarget.ArchiveFileName.Render(logEvent).Replace("{#}.json", string.Empty);
				if (Directory.Exists(archiveFilePath))
				{
					foreach (var liveFilePath in Directory.EnumerateFiles(archiveFilePath))
					{
						AddToLogList(liveFilePath, ref logList);
					}
				}
			}

			return logList;
		}

		/// <summary>
		/// Always returns true; any exception thrown by a file delete propagates to the caller.
		/// </summary>
		public bool ClearTraceLogs(DateTime? olderThanDateTime = null)
		{
			ClearLogs(@"Trace.json", olderThanDateTime);
			return true;
		}

		/// <summary>
		/// Covers the Info, Warn and Fatal files and their archive folders, and always returns
		/// true.
		/// </summary>
		public bool ClearGeneralLogs(DateTime? olderThanDateTime = null)
		{
			ClearLogs(@"Info.json", olderThanDateTime);
			ClearLogs(@"Warn.json", olderThanDateTime);
			ClearLogs(@"Fatal.json", olderThanDateTime);

			return true;
		}

		public void ClearAllLogs()
		{
			// With tomorrow's midnight as the cutoff, ClearLogs deletes every archived file for
			// the covered levels, because all of them were modified before then. Their live files
			// stay, since only a null cutoff removes those.
			var tomorrow = DateTime.Today.AddDays(1);

			ClearTraceLogs(tomorrow);
			ClearGeneralLogs(tomorrow);

			// GetLogDirectoryPath yields <dir>/Info, so its parent is the log folder itself. A
			// null path stays null, and ClearFolder then skips it.
			var logDirPath = Path.GetDirectoryName(GetLogDirectoryPath());
			var archiveDirPath = GetArchiveDirectoryPath();

			// Passing the current time deletes files in each folder last modified before now.
			ClearFolder(DateTime.Now, logDirPath, new[] { "*.log", "*.json" });
			ClearFolder(DateTime.Now, archiveDirPath, new[] { "*.log", "*.json" });
			ClearFolder(DateTime.Now, logDirPath == null ? null : Path.Combine(logDirPath, "Archive"), new[] { "*.log" });
		}

		/// <summary>
		/// Must run before any logging call, because it assigns _logger. It resets _logLevel to
		/// None and installs two rules on a new configuration. One sends events at or above
		/// _loggingRuleMinLevel to the fallback group, and the other sends every level from Trace
		/// upward to the plain-text file.
		/// </summary>
		private void ConfigureNLog()
		{
			var nLogConfig = new LoggingConfiguration();
			var logTargets = new List<Target>();

			// By default disable ALL logging
			_logLevel = LogLevel.None;

			// Separate files per log level
			var jsonTarget = new FileTarget
			{
				Name = "json",
				FileName = _logDirectoryPath + "/${level}.json",

				// File Behaviour to prevent file locking
				ArchiveFileName = _logDirectoryPath + "/Archive/${level}/{#}.json",
				ArchiveEvery = FileArchivePeriod.Hour, // Archive every hours
				ArchiveNumbering = ArchiveNumberingMode.DateAndSequence,
				ArchiveDateFormat = "yyyy-MM-dd",
				MaxArchiveFiles = 24 * 7, // Keep 1 degit of each log level for up to 7 days
				NetworkWrites = true,
				EnableFileDelete = false,

				// Layout
				Layout = new JsonLayout
				{
					Attributes =
					{
						new JsonAttribute("Level","${level:upperCase=false}"),
						new JsonAttribute("ProcessName", "${processname}"),
						new JsonAttribute("AssemblyVersion", "${assembly-version}"),
						new JsonAttribute("MachineName", "${machinename}"),
						new JsonAttribute("Identity", "${windows-identity}"),

						// Environment Info
						new JsonAttribute("Environment", "Operating System: ${environment:OS}" + "${newline}" +
						                                 "Processor Architecture: ${environment:PROCESSOR_ARCHITEW6432}" + "${newline}" +
						                                 "AppData folder: ${environment:APPDATA}"),

						new JsonAttribute("Message","${message}"),

						new JsonAttribute("CreatedDateTime","${longdate}"),
					}
				}
			};

			logTargets.Add(jsonTarget);

			var eventTarget = new EventLogTarget
			{
				Name = "eventLog",
				Log = "Application",
				MachineName = ".",
				Layout = DefaultMessageLayout
			};

			// The order of logTargets sets the fallback order: the JSON file is tried first and
			// the event log only when that fails. ReturnToFirstOnSuccess makes the next event
			// start at the JSON file again.
			logTargets.Add(eventTarget);

			/*
			 * Try and log to a file first, if that fails try the next target
			 */
			var fallbackTarget = new FallbackGroupTarget(logTargets.ToArray())
			{
				Name = "fallbackGroup",
				ReturnToFirstOnSuccess = true
			};

			var loggingRule = new LoggingRule("*", _loggingRuleMinLevel, fallbackTarget);
			nLogConfig.LoggingRules.Add(loggingRule);

			// Simple log file for easy plaintext reading
			var plainTextTarget = new FileTarget
			{
				Name = "debug-plaintext",

				FileName = _logDirectoryPath + "/app-debug.log",

				// File Behaviour to prevent file locking
				ArchiveFileName = _logDirectoryPath + "/Archive/app-debug-{#}.log",
				ArchiveEvery = FileArchivePeriod.Hour, // Archive every hours
				ArchiveNumbering = ArchiveNumberingMode.DateAndSequence,
				ArchiveDateFormat = "yyyy-MM-dd",
				MaxArchiveFiles = 24 * 3, // Keep 1 degit of each log level for up to 3 days
				NetworkWrites = true,
				EnableFileDelete = false,
				Layout = DefaultMessageLayout
			};

			var loggingRuleFile = new LoggingRule("*", NLog.LogLevel.Trace, plainTextTarget);
			nLogConfig.LoggingRules.Add(loggingRuleFile);

			// Apply config
			NLog.LogManager.Configuration = nLogConfig;
			// The logger is taken after the configuration is assigned, so it writes to these
			// targets.
			_logger = NLog.LogManager.GetCurrentClassLogger();
		}

		private void LogEvent(NLog.LogLevel level, string message)
		{
			// Uses an empty logger name and stamps the event with local time.
			var loggingEvent = new LogEventInfo(level, string.Empty, message) { TimeStamp = DateTime.Now };

			_logger.Log(loggingEvent);
		}

		/// <summary>
		/// Treats each line of the file as one JSON-serialised LogEntry. A line that fails to
		/// deserialise becomes an Error entry naming the file, and an unreadable file adds a single
		/// Error entry, so GetLogs continues past bad files.
		/// </summary>
		private static void AddToLogList(string logFilePath, ref ICollection<ILogEntry> logEntries)
		{
			try
			{
				var logItems = File.ReadAllLines(logFilePath);
				foreach (var logItem in logItems)
				{
					try
					{
						logEntries.Add(JsonConvertHelper.Deserialise<LogEntry>(logItem, false));
					}
					catch (Exception ex)
					{
						logEntries.Add(new LogEntry
						{
							Level = NLog.LogLevel.Error.ToString(),
							CreatedDateTime = DateTime.Now,
							Message = string.Format("could not deserialise log file {0}. {1}", logFilePath, ex.Message)
						});
					}
				}
			}
			catch (Exception ex)
			{
				logEntries.Add(new LogEntry
				{
					Level = NLog.LogLevel.Error.ToString(),
					CreatedDateTime = DateTime.Now,
					Message = string.Format("could not read log file {0}. {1}", logFilePath, ex.Message)
				});
			}
		}

		/// <summary>
		/// Deletes the files matching each pattern in folderPath. With a cutoff, files last
		/// modified at or after it are kept; with null, every match is deleted. A missing or null
		/// folder is skipped.
		/// </summary>
		private void ClearFolder(DateTime? olderThanDateTime, string folderPath, string[] extensions)
		{
			if (!Directory.Exists(folderPath))
			{
				return;
			}

			foreach (var extension in extensions)
			{
				var filePaths = Directory.GetFiles(folderPath, extension);

				foreach (var filePath in filePaths)
				{
					if (olderThanDateTime != null)
					{
						var fileCreatedDateTime = FileIoHelper.GetFileModifiedTime(filePath);
						if (fileCreatedDateTime >= olderThanDateTime)
						{
							continue;
						}
					}

					File.Delete(filePath);
				}
			}
		}

		/// <summary>
		/// Resolves the log folder from GetLogDirectoryPath and deletes the live file only when no
		/// cutoff is given. It then searches &lt;dir&gt;/Archive/&lt;name&gt;, for example
		/// Archive/Trace for Trace.json, and deletes each .json or .log file last modified before
		/// the cutoff, or all of them when the cutoff is null.
		/// </summary>
		private void ClearLogs(string currentFileName, DateTime? olderThanDateTime)
		{
			var infoDirectoryPath = Path.GetDirectoryName(GetLogDirectoryPath());
			if (infoDirectoryPath == null)
			{
				return;
			}

			if (infoDirectoryPath.EndsWith("\\Info", StringComparison.CurrentCultureIgnoreCase))
			{
				infoDirectoryPath = infoDirectoryPath.TrimEnd(Path.DirectorySeparatorChar);
			}

			var infoCurrentFile = Path.Combine(infoDirectoryPath, currentFileName);
			var archivePath = Path.Combine(infoDirectoryPath, "Archive", Path.GetFileNameWithoutExtension(currentFileName));

			if (olderThanDateTime == null && File.Exists(infoCurrentFile))
			{
				File.Delete(infoCurrentFile);
			}

			if (!Directory.Exists(archivePath))
			{
				return;
			}

			// Only the archive subfolder for the level named by currentFileName is searched.
			var filePaths = Directory.GetFiles(archivePath, "*.*");

			foreach (var filePath in filePaths)
			{
				if (!filePath.EndsWith(".json") && !filePath.EndsWith(".log"))
				{
					continue;
				}

				if (olderThanDateTime != null)
				{
					var fileCreatedDateTime = FileIoHelper.GetFileModifiedTime(filePath);
					if (fileCreatedDateTime >= olderThanDateTime)
					{
						continue;
					}
				}

				File.Delete(filePath);
			}
		}
	}
}
