/*
 * Abstract actor base that takes the retry and timeout settings at construction and keeps that
 * reference, exposing it read-only through ActorConfig to derived actors and to callers holding
 * the actor.
 */
using Microsoft.ServiceFabric.Actors;
using Microsoft.ServiceFabric.Actors.Runtime;
using SolviLix.Platform.Base.Types.Configuration;

namespace SolviLix.Platform.SF.ActorsBase.Actors
{
    public abstract class PlatformBusServiceActorBase : Actor
    {
        protected PlatformBusServiceActorBase(ActorService actorService, ActorId actorId, IBusnessServiceActorConfiguration actorConfig) : base(actorService, actorId)
        {
            ActorConfig = actorConfig;
        }

        public IBusnessServiceActorConfiguration ActorConfig { get; }
    }
}
