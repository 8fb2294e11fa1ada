using System;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Compression;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Common.Lib.Infrastructure.Net;
using Xunit;

namespace Ixledor.Tests.DependencyInjection
{
    [Collection("The program's static proxy and container")]
    public class DependencyInjectionTests
    {
        [Fact]
        public void UnityResolverLoadedByTypeNameRegistersAndResolvesAsTheLauncherDoes()
        {
            IoC.InitializeWith(new DependencyResolverFactory("Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity"));
            var mediator = new MediatorMessageService();
            IoC.Register<IMediatorMessageService>(mediator);
            IoC.Register<IIxledorHttpClientWrapper, IxledorHttpClientWrapper>(LifetimeType.Singleton, new ProxySetting(), LogLevel.Debug);
            IoC.Register<ICompressor, GZipCompressor>(LifetimeType.Transient, true);

            Assert.Same(mediator, IoC.Resolve<IMediatorMessageService>());
            var client = IoC.Resolve<IIxledorHttpClientWrapper>();
            Assert.Same(client, IoC.Resolve<IIxledorHttpClientWrapper>());
            Assert.Equal(TimeSpan.FromMinutes(5), client.Timeout);
            var compressor = IoC.Resolve<ICompressor>();
            Assert.NotSame(compressor, IoC.Resolve<ICompressor>());
            Assert.True(compressor.UsePackHeader);
            Assert.Equal("gzip", compressor.EncodingType);

            Assert.False(IoC.IsRegistered<ILog>());
            Assert.Throws<Exception>(() => IoC.Resolve<ILog>());
        }

        [Fact]
        public void ResolverTypeNameThatDoesNotLoadIsRefused()
        {
            Assert.ThrowsAny<Exception>(() => new DependencyResolverFactory("Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Missing"));
        }
    }
}
