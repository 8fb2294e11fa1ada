using System.Timers;

namespace Ixledor.Common.Lib.Extensions
{
    public static class TimerExtension
    {
        /// <summary>
        /// Starts the timer's interval again from now.
        /// </summary>
        public static void ReStart(this Timer timer)
        {
            timer.Stop();
            timer.Start();
        }
    }
}
