/*
 * Picks the bootstrapper that matches the configured hosting environment. Self-hosted and
 * Tie-hosted installs get a DramevioSelfHostedBootstrapper backed by a new
 * ProductReleaseSuperManager, while Ixledor-hosted ones get a DramevioHostedBootstrapper. Passing
 * forceInternetDownload overrides the setting and selects the hosted variant.
 */
using System;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Mediator;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic;

namespace Ixledor.Dramevio.Bootstrapper.BusinessLogic
{
    public static class DramevioBootstrapperSelector
    {
        private static readonly object StrapperLock = new object();

        public static IDramevioBootstrapper GetBootstrapper(IIxledorHttpClientWrapper httpClient, IGlobalSettingManager globalSettingManager, IApplicationDataManager applicationDataManager, IDramevioMediatorMessageService mediatorMessageService,
            bool forceInternetDownload)
        {
            // The lock serialises calls, but each call still builds a new bootstrapper; nothing is
            // kept between calls.
            lock (StrapperLock)
            {
                var hostingEnvironmentType = globalSettingManager.HostingEnvironmentType;
                if (forceInternetDownload)
                {
                    hostingEnvironmentType = HostingEnvironmentType.IxledorHosted;
                }
                switch (hostingEnvironmentType)
                {
                    case HostingEnvironmentType.SelfHosted:
                    case HostingEnvironmentType.TieHosted:
                        return new DramevioSelfHostedBootstrapper(globalSettingManager, applicationDataManager, new ProductReleaseSuperManager(httpClient, globalSettingManager), mediatorMessageService);
                    case HostingEnvironmentType.IxledorHosted:
                        return new DramevioHostedBootstrapper(httpClient, globalSettingManager, applicationDataManager, mediatorMessageService);
                    default:
                        // Any other hosting environment value throws an ApplicationException that
                        // names it.
                        throw new ApplicationException($"hosting environment type {hostingEnvironmentType} is not supported.");
                }
            }
        }
    }
}
