/*
 * Records when one database command opened its connection and ran, and grades those durations.
 * Callers set the four moments with ConnectionStarted, ConnectionCompleted, ExecutionStarted and
 * ExecutionCompleted. ConnectionTime and ExecuteTime are derived from those moments, and
 * ConnectionLevel and ExecutionLevel compare the durations with fixed thresholds picked by
 * ConnectionType. Save raises Saved, which is how ProxyExecutionTraceManager learns the record is
 * finished. Under DataContract only members marked DataMember take part in data-contract
 * serialisation, so CommandType, ConnectionCredentials and IsSaved are left out.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Enums;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;

namespace Ixledor.Common.DataProxies
{
    [DataContract]
    public class ProxyExecutionTrace : IProxyExecutionTrace
    {
        public ProxyExecutionTrace(DatabaseConnectionType connectionType)
        {
            ConnectionType = connectionType;
        }

        [DataMember(Name = "ConnectionType")]
        public DatabaseConnectionType ConnectionType { get; set; }

        // ReSharper disable once InconsistentNaming
        private static readonly TimeSpan CloudPoorExecutionTime = new TimeSpan(0, 0, 0, 0, 500);

        // ReSharper disable once InconsistentNaming
        private static readonly TimeSpan CloudBadExecutionTime = new TimeSpan(0, 0, 0, 0, 750);

        // ReSharper disable once InconsistentNaming
        private static readonly TimeSpan ServerPoorExecutionTime = new TimeSpan(0, 0, 0, 0, 400);

        // ReSharper disable once InconsistentNaming
        private static readonly TimeSpan ServerBadExecutionTime = new TimeSpan(0, 0, 0, 0, 700);

        // ReSharper disable once InconsistentNaming
        private static readonly TimeSpan PoorConnectionTime = new TimeSpan(0, 0, 0, 0, 20);

        // ReSharper disable once InconsistentNaming
        private static readonly TimeSpan BadConnectionTime = new TimeSpan(0, 0, 0, 0, 40);

        [IgnoreDataMember]
        public CommandType CommandType { get; set; }

        [DataMember(Name = "CommandName")]
        public string CommandName { get; set; }

        [DataMember(Name = "Parameters")]
        public System.Collections.Generic.IList<string> Parameters { get; set; }

        /// <summary>
        /// Stays DateTime.MinValue until ConnectionStarted is called, so a completed connection
        /// with no recorded start gives a huge duration and grades Bad on a server.
        /// </summary>
        [DataMember(Name = "ConnectionOpenStartTime")]
        public DateTime ConnectionOpenStartTime { get; set; }

        [DataMember(Name = "ConnectionOpenEndTime")]
        public DateTime? ConnectionOpenEndTime { get; set; }

        [DataMember(Name = "ExecutionStartTime")]
        public DateTime ExecutionStartTime { get; set; }

        [DataMember(Name = "ExecutionEndTime")]
        public DateTime? ExecutionEndTime { get; set; }

        [DataMember(Name = "ExecutionFailed")]
        public bool? ExecutionFailed { get; set; }

        [DataMember(Name = "ExecutionFailureMessage")]
        public string ExecutionFailureMessage { get; set; }

        [DataMember(Name = "RowCount")]
        public int RowCount { get; set; }

        [IgnoreDataMember]
        public string ConnectionCredentials { get; set; }

        /// <summary>
        /// Output-only member: null while ConnectionOpenEndTime is unset, otherwise end minus
        /// start, e.g. a start at 10:00:00.000 and an end at 10:00:00.025 give 25 ms.
        /// </summary>
        [DataMember(Name = "ConnectionTime")]
        public TimeSpan? ConnectionTime
        {
            get
            {
                if (ConnectionOpenEndTime == null)
                {
                    return null;
                }

                return ConnectionOpenEndTime.Value - ConnectionOpenStartTime;
            }
        }

        /// <summary>
        /// Null until ExecutionCompleted has set ExecutionEndTime.
        /// </summary>
        [DataMember(Name = "ExecuteTime")]
        public TimeSpan? ExecuteTime
        {
            get
            {
                if (ExecutionEndTime == null)
                {
                    return null;
                }

                return ExecutionEndTime.Value - ExecutionStartTime;
            }
        }

        /// <summary>
        /// Server connections are graded against 400 ms for Poor and 700 ms for Bad, and every
        /// other connection type uses 500 ms and 750 ms. Bad is tested first so that a slow command
        /// is not stopped at Poor. A null ExecuteTime compares false with both, so an unfinished
        /// command grades Good. Example: 450 ms is Poor on Server but Good on Cloud.
        /// </summary>
        public DelayLevel ExecutionLevel
        {
            get
            {
                if (ExecuteTime >=
                    (ConnectionType == DatabaseConnectionType.Server
                        ? ServerBadExecutionTime
                        : CloudBadExecutionTime))
                {
                    return DelayLevel.Bad;
                }

                if (ExecuteTime >=
                    (ConnectionType == DatabaseConnectionType.Server
                        ? ServerPoorExecutionTime
                        : CloudPoorExecutionTime))
                {
                    return DelayLevel.Poor;
                }

                return DelayLevel.Good;
            }
        }

        /// <summary>
        /// Cloud is always Good. For other types 40 ms or more is Bad and 20 ms or more is Poor,
        /// e.g. 25 ms is Poor. A null ConnectionTime grades Good.
        /// </summary>
        public DelayLevel ConnectionLevel
        {
            get
            {
                if (ConnectionType == DatabaseConnectionType.Cloud)
                {
                    return DelayLevel.Good;
                }

                if (ConnectionTime >= BadConnectionTime)
                {
                    return DelayLevel.Bad;
                }

                if (ConnectionTime >= PoorConnectionTime)
                {
                    return DelayLevel.Poor;
                }

                return DelayLevel.Good;
            }
        }

        [DataMember(Name = "FullCommandText")]
        public string FullCommandText { get; set; }

        public string FormattedSql => FullCommandText;

        /// <summary>
        /// Set by the trace manager once the record has been logged.
        /// </summary>
        [IgnoreDataMember]
        public bool IsSaved { get; set; }

        /// <summary>
        /// True only when no rows were reported and the name ends with Insert, Update or Delete,
        /// case-sensitively, e.g. CustomerUpdate gives true with RowCount 0 and false with RowCount
        /// 3.
        /// </summary>
        public bool IsNotSelectSproc => RowCount == 0 && (CommandName.EndsWith("Insert") || CommandName.EndsWith("Update") || CommandName.EndsWith("Delete"));

        /// <summary>
        /// Markers use local DateTime.Now, and each start must come before its matching completed
        /// call for the subtraction to give a real duration.
        /// </summary>
        public void ConnectionStarted()
        {
            ConnectionOpenStartTime = DateTime.Now;
        }

        public void ExecutionStarted()
        {
            ExecutionStartTime = DateTime.Now;
        }

        public void ConnectionCompleted()
        {
            ConnectionOpenEndTime = DateTime.Now;
        }

        public void ExecutionCompleted()
        {
            ExecutionEndTime = DateTime.Now;
        }

        /// <summary>
        /// With no subscriber nothing happens. The manager detaches on the first Save, so later
        /// calls are not logged again.
        /// </summary>
        public void Save()
        {
            OnSaved();
        }

        public event EventHandler Saved;

        protected virtual void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }
    }
}
