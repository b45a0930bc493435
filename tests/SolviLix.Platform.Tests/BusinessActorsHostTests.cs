/*
 * Runs the business actors host's entry point against a freshly written AppConfig/Settings.xml,
 * then checks which settings an actor built through the proxy receives.
 */
using System;
using System.IO;
using System.Threading;
using Microsoft.ServiceFabric.Actors;
using Microsoft.ServiceFabric.Actors.Client;
using Microsoft.ServiceFabric.Services.Runtime;
using SolviLix.Platform.SF.BusinessActors;
using Xunit;

namespace SolviLix.Platform.Tests
{
    public class BusinessActorsHostTests
    {
        [Fact]
        public void HostGivesActivatedActorsTheAppConfigSettings()
        {
            // The AppConfig folder must already exist beside the test binaries; the unparsable
            // interval and the absent timeout exercise the defaults asserted below.
            File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "AppConfig", "Settings.xml"),
                "<Settings><Section Name=\"BusinessService\"><Parameter Name=\"RetryMaxCount\" Value=\"7\" />"
                + "<Parameter Name=\"RetryIntervalMillisec\" Value=\"soon\" /></Section></Settings>");
            // IsBackground keeps the host thread from holding the test process open once the test
            // ends.
            new Thread(() => typeof(BusinessServiceActor).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true }.Start();
            // Registration happens on that thread, so the test polls the static service registry
            // for up to ten seconds before creating the actor.
            Assert.True(SpinWait.SpinUntil(() => !ServiceRuntime.Services.IsEmpty, TimeSpan.FromSeconds(10)));

            var config = ActorProxy.Create<BusinessServiceActor>(new ActorId("test")).ActorConfig;

            Assert.Equal(7, config.ServiceRetryMaxCount);
            Assert.Equal(100, config.ServiceRetryIntervalMillisec);
            Assert.Equal(TimeSpan.FromHours(1), config.ServiceTransactionTimeout);
        }
    }
}
