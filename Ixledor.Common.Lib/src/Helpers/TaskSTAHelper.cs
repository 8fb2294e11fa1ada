/*
 * Runs a delegate on a newly created thread set to a single-threaded apartment, and exposes its
 * completion as a Task through a TaskCompletionSource. Exceptions thrown by the delegate fault the
 * returned task instead of escaping the thread. The thread is a foreground thread, so a running
 * delegate keeps the process alive. Continuations on the task may run inline on that thread when
 * its result is set.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// This helper assist in creating a STA task that should only be used in Windows environments
    /// </summary>
    public static class TaskSTAHelper
    {
        public static Task Run(Action action)
        {
            var tcs = new TaskCompletionSource<object>();
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                    tcs.SetResult(null);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            // The apartment state must be set before Start, because changing it on a started
            // thread throws.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }
        public static Task<TResult> Run<TResult>(Func<TResult> function)
        {
            var tcs = new TaskCompletionSource<TResult>();
            var thread = new Thread(() =>
            {
                try
                {
                    // If the function throws, SetResult is never reached and the exception faults
                    // the task instead.
                    tcs.SetResult(function());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }
    }
}
