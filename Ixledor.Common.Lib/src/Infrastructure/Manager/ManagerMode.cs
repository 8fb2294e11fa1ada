/*
 * Wraps a ManagerOptionMode value in an object that only CreateManagerMode can build and whose
 * value cannot change afterwards.
 */
using Ixledor.Common.Lib.Enums;
namespace Ixledor.Common.Lib.Infrastructure.Manager
{
    public class ManagerMode
    {
        private ManagerMode()
        {
        }

        public ManagerOptionMode ManagerOptionMode { get; private set; }

        /// <summary>
        /// A static slot for one shared instance; nothing here assigns it, so it stays null until a
        /// caller does.
        /// </summary>
        public static ManagerMode StaticManagerMode { get; set; }

        public static ManagerMode CreateManagerMode(ManagerOptionMode managerOptionMode)
        {
            return new ManagerMode
            {
                ManagerOptionMode = managerOptionMode
            };
        }
    }
}
