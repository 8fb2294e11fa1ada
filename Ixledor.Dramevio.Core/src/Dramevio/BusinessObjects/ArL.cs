/*
 * Static access point for resource text, mediator messaging and application version values. The
 * resource locator and the mediator are resolved from the IoC container on first use and kept in
 * static fields for later calls. The version properties keep their default of zero or null until
 * SetVersionFromString runs.
 */
using Ixledor.Common.Interfaces.Resources;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages;
using Ixledor.Dramevio.Mediator;

namespace Ixledor.Dramevio.BusinessObjects
{
    public static class ArL
    {
        private static IApplicationResourceLocator _applicationResourceLocator;

        private static IDramevioMediatorMessageService _mediator;

        public static IApplicationResourceLocator ApplicationResourceLocator =>
            _applicationResourceLocator ?? (_applicationResourceLocator = IoC.Resolve<IApplicationResourceLocator>());

        public static IDramevioMediatorMessageService Mediator =>
            _mediator ?? (_mediator = IoC.Resolve<IDramevioMediatorMessageService>());

        public static decimal ApplicationVersionNumber { get; private set; }

        public static string FullVersion { get; private set; }

        public static decimal MajorVersion { get; private set; }

        public static string Language(string resourceKey)
        {
            return ApplicationResourceLocator.FindLanguage(resourceKey);
        }

        /// <summary>
        /// Sends a message marked as obtaining mode through the mediator and returns that same
        /// instance, so the result holds whatever the handlers set on it during Send.
        /// </summary>
        public static MainScreenSizeChangedMediatorMessage GetScreenSize(object sender)
        {
            var mediatorMessage = new MainScreenSizeChangedMediatorMessage {IsObtainingMode = true};
            Mediator.Send(sender, mediatorMessage);
            return mediatorMessage;
        }

        /// <summary>
        /// Needs at least two dot-separated numeric parts, or the indexing or parsing throws. For
        /// "3.12.5", ApplicationVersionNumber is 3.12, parsed after joining with the current
        /// culture's decimal separator. MajorVersion is 3 * 1000 + 12 = 3012, and FullVersion keeps
        /// the whole string.
        /// </summary>
        public static void SetVersionFromString(string versionString)
        {
            var versionData = versionString.Split('.');
            ApplicationVersionNumber =
                decimal.Parse(versionData[0] + System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator + versionData[1]);

            FullVersion = versionString;
            MajorVersion = decimal.Parse(versionData[0]) * 1000 + decimal.Parse(versionData[1]);
        }
    }
}
