/*
 * Entry point of the actor host process. It loads settings from the AppConfig package and builds
 * one configuration object from them. It then registers the business actor type with a factory
 * that hands that same object to every actor instance, and blocks forever so the process keeps
 * hosting. Any startup failure is logged and then rethrown.
 */
using System;
using System.Fabric;
using System.Threading;

using Microsoft.ServiceFabric.Services.Runtime;
using Microsoft.ServiceFabric.Actors.Runtime;
using SolviLix.Platform.SF.ActorsBase.Configuration;
using SolviLix.Platform.SF.BusinessActors.Configuration;
using SolviLix.Platform.SF.ActorsBase;

namespace SolviLix.Platform.SF.BusinessActors
{
    internal static class Program
    {
        private const string ConfigPackageName = "AppConfig";
        private const string DataPackageName = "ScriptFiles";

        /// <summary>
        /// This is the entry point of the service host process.
        /// </summary>
        private static void Main()
        {
            try
            {
                var settings = new ServiceFabricConfigurationProvider(ConfigPackageName);

                var config = new BusnessServiceActorConfiguration(settings.Data);

                // GetAwaiter().GetResult() waits until registration finishes and rethrows a
                // failure as its own exception rather than as an AggregateException.
                ActorRuntime.RegisterActorAsync<BusinessServiceActor>(
                   (context, actorType) => new ActorService(
                       context,
                       actorType,
                       (srv, id) => new BusinessServiceActor(srv, id, config)))
                   .GetAwaiter()
                   .GetResult();

                // Without this wait, Main would return and the host process would exit while
                // actors are still registered.
                Thread.Sleep(Timeout.Infinite);
            }
            catch (Exception e)
            {
                PlatformActorEventSource.Current.ActorHostInitializationFailed(e.ToString());
                // The rethrow lets the failure end the process after it has been logged.
                throw;
            }
        }
    }
}
