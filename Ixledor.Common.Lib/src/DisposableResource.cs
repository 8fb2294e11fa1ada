using System;
using System.Linq;

namespace Ixledor.Common.Lib
{
    /// <summary>
    /// Use this class as a base class of all fields that contain resources, these are typically
    /// objects that implement the IDisposable pattern, but also object that have one Release or
    /// Close method that should be called.
    /// 
    /// Release all references to managed objects in an override of Dispose(bool):
    /// 
    /// protected override void Dispose(bool disposing)
    /// {
    ///     try
    ///     {
    ///     }
    ///     finally
    ///     {
    ///         base.Dispose(disposing);
    ///     }
    /// }
    /// 
    /// </summary>
    public abstract class DisposableResource : IDisposable
    {
        /// <summary>
        /// Use C# destructor syntax for finalization code.
        /// This destructor will run only if the Dispose method
        /// does not get called.
        /// It gives your base class the opportunity to finalize.
        /// Do not provide destructors in types derived from this class.
        /// Do not re-create Dispose clean-up code here.
        /// Calling Dispose(false) is optimal in terms of
        /// readability and maintainability.
        /// </summary>
        ~DisposableResource()
        {
            // Passes false because the finalizer thread may already have finalized other managed
            // objects, so an override must only release unmanaged state when disposing is false.
            Dispose(false);
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            // Called after Dispose(true) so the finalizer does not run cleanup a second time. If
            // Dispose(true) throws, this is skipped and the finalizer still runs later.
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Verander niks
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) { }
    }
}
