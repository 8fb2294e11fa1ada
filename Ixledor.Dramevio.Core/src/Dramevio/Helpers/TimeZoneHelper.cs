/*
 * Estimates the offset between the local clock and UTC time from an NTP server pool, and keeps it
 * as a whole number of minutes in tz.txt under the current directory. The static constructor
 * queries the server once. Storing the result through the ServerDateTime setter computes
 * MinutesDifference and may save the offset, and GetCurrentTime may also write the file.
 * GetLocalDateTime and GetPcDateTime apply the in-memory or saved offset to DateTime.Now,
 * re-querying when needed. Also groups system time zones into fixed UTC-offset bands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.Helpers
{
    public static class TimeZoneHelper
    {
        private const string TzFileName = "tz.txt";
        private static DateTime? _serverDateTime;
        private const string TimeServerUrl = "pool.ntp.org";

        /// <summary>
        /// Runs before first use of the class and blocks on the network query. ServerDateTime is
        /// assigned before RetrievalStatus.
        /// </summary>
        static TimeZoneHelper()
        {
            try
            {
                // Get the current date and time from public timeserver.
                ServerDateTime = GetCurrentTime();

                // Store the result.
                RetrievalStatus = ServerDateTime == null ? TimeRetrievalStatus.Failed : TimeRetrievalStatus.Success;
            }
            catch
            {
                // Something went wrong. Store the result.
                RetrievalStatus = TimeRetrievalStatus.Failed;
            }
        }

        /// <summary>
        /// The status of the related retrieval.
        /// </summary>
        public static TimeRetrievalStatus RetrievalStatus { get; }

        /// <summary>
        /// Set when SaveTimeZoneOffset rewrites the file; never reset.
        /// </summary>
        public static bool OffsetChanged { get; private set; }

        public static DateTime? ServerDateTime
        {
            get { return _serverDateTime; }
            // A null value leaves MinutesDifference unchanged (0 at startup). The offset is saved
            // only beyond 29 minutes; e.g. server 10:45 and local 10:00 give 45, which is saved
            // unless the file already holds 44 to 46.
            private set
            {
                _serverDateTime = value;
                if (ServerDateTime != null)
                {
                    MinutesDifference = (int)(ServerDateTime.Value - DateTime.Now).TotalMinutes;
                }

                if (Math.Abs(MinutesDifference) > 29)
                {
                    SaveTimeZoneOffset(MinutesDifference);
                }
            }
        }

        public static int MinutesDifference { get; private set; }

        public static DateTime GetPcDateTime()
        {
            try
            {
                // Applied only when StringHelper.NumericCharacterCount says every character of the
                // first line is numeric; otherwise the file is deleted.
                if (File.Exists(TzFileName))
                {
                    var val = File.ReadAllLines(TzFileName)[0].Trim();
                    if (StringHelper.NumericCharacterCount(val) == val.Length)
                    {
                        return DateTime.Now.AddMinutes(int.Parse(val));
                    }

                    File.Delete(TzFileName);
                }

                // After a recheck the offset is not applied in this call. Any IO or parse error
                // also falls through to plain local time.
                RecheckTimeZone();
            }
            catch { }

            return DateTime.Now;
        }

        /// <summary>
        /// Gets the current time from a server and calculates the current TimeZone 
        /// </summary>
        public static DateTime? GetCurrentTime()
        {
            try
            {
                const byte serverReplyTime = 40;

                // The same 48-byte buffer is sent as the request and then overwritten by the
                // reply.
                var ntpData = new byte[48];

                ntpData[0] = 27;

                // Uses the first resolved address on NTP port 123 with an IPv4 socket.
                var ipEndPoint = new IPEndPoint(Dns.GetHostEntry(TimeServerUrl).AddressList[0], 123);

                const SocketType socketType = SocketType.Dgram;
                const ProtocolType protocolType = ProtocolType.Udp;
                var s = new Socket(AddressFamily.InterNetwork, socketType, protocolType);

                // A receive timeout throws, and the catch returns null.
                s.ReceiveTimeout = 5000;

                s.Connect(ipEndPoint);

                // Sends the message
                s.Send(ntpData);

                // Receives the message
                s.Receive(ntpData);

                s.Close();

                unchecked
                {
                    // Bytes 40 to 47 of the reply are the server's transmit timestamp: big-endian
                    // whole seconds since 1900, then a 32-bit fraction.
                    ulong intPart = (ulong)ntpData[serverReplyTime] << 24 | (ulong)ntpData[serverReplyTime + 1] << 16 | (ulong)ntpData[serverReplyTime + 2] << 8 | ntpData[serverReplyTime + 3];

                    ulong fractPart = (ulong)ntpData[serverReplyTime + 4] << 24 | (ulong)ntpData[serverReplyTime + 5] << 16 | (ulong)ntpData[serverReplyTime + 6] << 8 | ntpData[serverReplyTime + 7];

                    // The fraction is scaled to milliseconds through 1000 / 2^32; e.g. a fraction
                    // of 0x80000000 adds 500 ms.
                    var milliseconds = intPart * 1000 + (fractPart * 1000) / 0x100000000;

                    var networkDateTime = (new DateTime(1900, 1, 1)).AddMilliseconds((long)milliseconds);

                    // Each successful query may write tz.txt.
                    UpdateTimeZoneDiscrepancy(networkDateTime);

                    return networkDateTime;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns system zones whose base UTC offset lies in the partition's inclusive band, in
        /// reverse GetSystemTimeZones order. Daylight saving is ignored, and offsets beyond ±12
        /// hours fall in no band.
        /// </summary>
        public static List<TimeZoneInfo> GetTimeZonesByPartition(TimeZonePartition partition)
        {
            var sysTimeZones = TimeZoneInfo.GetSystemTimeZones().ToList();
            var timeSpanRange = GetTimeSpanRangeByPartition(partition);

            var timeZonesByPartition = new List<TimeZoneInfo>();

            for (int i = sysTimeZones.Count - 1; i >= 0; i--)
            {
                if (sysTimeZones[i].BaseUtcOffset >= timeSpanRange[0] && sysTimeZones[i].BaseUtcOffset <= timeSpanRange[1])
                {
                    timeZonesByPartition.Add(sysTimeZones[i]);
                }
            }

            return timeZonesByPartition;
        }

        /// <summary>
        /// Returns the local computer's time adjusted by the offset to the time server when it was
        /// reached, otherwise adjusted by the saved offset.
        /// </summary>
        /// <returns></returns>
        public static DateTime GetLocalDateTime()
        {
            if (ServerDateTime.HasValue)
                return DateTime.Now.AddMinutes(MinutesDifference);

            RecheckTimeZone();

            int minutes = GetSavedMinutesTimeOffset();

            return DateTime.Now.AddMinutes(minutes);
        }

        private static void RecheckTimeZone()
        {
            var networksDatetime = GetCurrentTime();
            if (networksDatetime != null)
                UpdateTimeZoneDiscrepancy(networksDatetime.Value);
        }

        private static void UpdateTimeZoneDiscrepancy(DateTime networkDateTime)
        {
            // Minutes between network time and local time less one hour; values within 30 minutes
            // either way are not written, and write errors are ignored.
            var tz = (networkDateTime - DateTime.Now.AddHours(-1)).TotalMinutes;
            // If more than 30 minutes either way then store this for later
            if (Math.Abs(tz) > 30)
            {
                // The value written here is a whole number of minutes.
                var fileData = new List<string> { ((int)tz).ToString(CultureInfo.InvariantCulture) };
                try
                {
                    File.WriteAllLines(TzFileName, fileData);
                }
                catch { }
            }
        }

        /// <summary>
        /// Bands meet without overlap: +4:00 is in UkEurope4 and +4:30 in ChinaIndia8; 0:00 is in
        /// UkEurope4 and -0:30 in UsaEastern4. Unknown partitions throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static TimeSpan[] GetTimeSpanRangeByPartition(TimeZonePartition partition)
        {
            switch (partition)
            {
                case TimeZonePartition.UkEurope4:
                    return new[] { new TimeSpan(0, 0, 0), new TimeSpan(4, 0, 0) };
                case TimeZonePartition.ChinaIndia8:
                    return new[] { new TimeSpan(4, 0, 1), new TimeSpan(8, 0, 0) };
                case TimeZonePartition.FarEastAustralia12:
                    return new[] { new TimeSpan(8, 0, 1), new TimeSpan(12, 0, 0) };
                case TimeZonePartition.UsaEastern4:
                    return new[] { new TimeSpan(-4, 0, 0), new TimeSpan(0, 0, -1) };
                case TimeZonePartition.UsaWest8:
                    return new[] { new TimeSpan(-8, 0, 0), new TimeSpan(-4, 0, -1) };
                case TimeZonePartition.AlaskaFarWest12:
                    return new[] { new TimeSpan(-12, 0, 0), new TimeSpan(-8, 0, -1) };
                default:
                    throw new ArgumentOutOfRangeException("partition", partition, null);
            }
        }

        /// <summary>
        /// A missing, empty or unparsable file gives 0.
        /// </summary>
        private static int GetSavedMinutesTimeOffset()
        {
            try
            {
                if (File.Exists(TzFileName))
                    return int.Parse(File.ReadAllLines(TzFileName)[0]);
            }
            catch { }

            return 0;
        }
        /// <summary>
        /// Save Timezone offset if offset differs from the saved value by more than 1 minute.
        /// </summary>
        /// <param name="offset"></param>
        private static void SaveTimeZoneOffset(int offset)
        {
            try
            {
                // Example: a saved 44 and a new 45 leave the file unchanged; a saved 0 and a new
                // 45 rewrite it.
                var curOffset = GetSavedMinutesTimeOffset();
                if (curOffset > offset + 1 || curOffset < offset - 1)
                {
                    var fileData = new List<string> { offset.ToString(CultureInfo.CurrentCulture) };
                    File.WriteAllLines(TzFileName, fileData);
                    OffsetChanged = true;
                }
            }
            catch { }
        }
    }
}
