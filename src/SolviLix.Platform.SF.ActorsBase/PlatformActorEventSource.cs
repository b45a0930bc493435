/*
 * Event source singleton with one event, which logs actor host start-up failures at error level
 * with the exception text.
 */
using System.Diagnostics.Tracing;

namespace SolviLix.Platform.SF.ActorsBase
{
    public sealed class PlatformActorEventSource : EventSource
    {
        public static readonly PlatformActorEventSource Current = new PlatformActorEventSource();

        [Event(1, Level = EventLevel.Error)]
        public void ActorHostInitializationFailed(string exception)
        {
            WriteEvent(1, exception);
        }
    }
}
