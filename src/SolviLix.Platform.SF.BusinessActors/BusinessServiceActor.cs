/*
 * Actor with persisted state, registered under the service name ScheduledServiceActor, that adds
 * no behaviour of its own and passes its service, id and business-service settings to its base
 * class.
 */
using Microsoft.ServiceFabric.Actors;
using Microsoft.ServiceFabric.Actors.Client;
using Microsoft.ServiceFabric.Actors.Runtime;
using SolviLix.Platform.Base.Types.Configuration;
using SolviLix.Platform.SF.ActorsBase.Actors;

namespace SolviLix.Platform.SF.BusinessActors
{
    [StatePersistence(StatePersistence.Persisted)]
    [ActorService(Name = "ScheduledServiceActor")]
    public class BusinessServiceActor : PlatformBusServiceActorBase
    {
        public BusinessServiceActor(ActorService actorService, ActorId actorId, IBusnessServiceActorConfiguration actorConfig) : base(actorService, actorId, actorConfig)
        {
        }
    }
}
