/*
 * Mediator message carrying the main screen's width and height as doubles, a ScreenSize value and
 * an obtaining-mode flag.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class MainScreenSizeChangedMediatorMessage : BaseMediatorMessage
    {
        public double ScreenWidth { get; set; }
        public double ScreenHeight { get; set; }
        public ScreenSize ScreenSize { get; set; }
        public bool IsObtainingMode { get; set; }
    }
}
