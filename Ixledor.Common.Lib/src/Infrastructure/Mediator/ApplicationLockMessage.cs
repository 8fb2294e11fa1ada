/*
 * Mediator message carrying a lock area and optional text, which default to LockArea.None and
 * null. Clear puts an existing instance back into that same default state.
 */
using Ixledor.Common.Lib.Enums.Mediator;
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class ApplicationLockMessage : BaseMediatorMessage
    {
        public ApplicationLockMessage(LockArea lockArea = LockArea.None, string message = null)
        {
            Message = message;
            LockArea = lockArea;
        }


        public LockArea LockArea { get; set; }
        public string Message { get; set; }

        public void Clear()
        {
            LockArea = LockArea.None;
            Message = null;
        }
    }
}
