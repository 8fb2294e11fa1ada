using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Infrastructure.WaitHandle
{
    /// <summary>
    /// Runs an action on a pool thread once the interval has passed without a further Reset, so a
    /// burst of Resets gives one run. The waiting task looks checksPerInterval times an interval
    /// whether the last Reset is old enough.
    /// </summary>
    public class TaskTimer
    {
        private readonly Action _action;
        private readonly int _interval;
        private readonly int _checksPerInterval;
        private readonly object _sync = new object();
        private DateTime _dueTime;
        private bool _isWaiting;

        public TaskTimer(Action action, int interval, int checksPerInterval = 1)
        {
            _action = action;
            _interval = interval;
            _checksPerInterval = Math.Max(1, checksPerInterval);
        }

        public void Reset()
        {
            lock (_sync)
            {
                _dueTime = DateTime.UtcNow.AddMilliseconds(_interval);

                if (_isWaiting)
                    return;

                _isWaiting = true;
            }

            Task.Run(WaitAndRun);
        }

        private void WaitAndRun()
        {
            while (true)
            {
                Thread.Sleep(Math.Max(1, _interval / _checksPerInterval));

                lock (_sync)
                {
                    if (DateTime.UtcNow < _dueTime)
                        continue;

                    _isWaiting = false;
                }

                _action();
                return;
            }
        }
    }
}
