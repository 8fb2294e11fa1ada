/*
 * Mediator message reporting progress. The constructor sets the count and marks it active; the
 * value, text and option are set afterwards and otherwise keep their defaults.
 */
using Ixledor.Common.Lib.Enums;
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class ProgressMessage : BaseMediatorMessage
    {
        public ProgressMessage(double progressCount)
        {
            ProgressCount = progressCount;
            IsActive = true;
        }

        public double ProgressCount { get; set; }
        public double ProgressValue { get; set; }
        public string Message { get; set; }
        public bool IsActive { get; set; }
        public ProgressOption Option { get; set; }
    }
}
