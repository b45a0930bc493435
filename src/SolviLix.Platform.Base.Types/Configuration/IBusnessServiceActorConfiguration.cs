/*
 * Read-only retry count, retry interval and transaction timeout that business service actors
 * receive through their base constructor.
 */
using System;

namespace SolviLix.Platform.Base.Types.Configuration
{
    public interface IBusnessServiceActorConfiguration
    {
        Int32 ServiceRetryIntervalMillisec { get; }
        Int32 ServiceRetryMaxCount { get; }
        TimeSpan ServiceTransactionTimeout { get; }
    }
}
