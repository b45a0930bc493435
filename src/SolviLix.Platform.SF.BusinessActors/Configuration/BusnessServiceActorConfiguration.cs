/*
 * Supplies retry and transaction-timeout settings for business-service actors by reading a shared
 * concurrent dictionary on each access. A missing key or a value that fails to parse falls back to
 * a fixed default.
 */
using SolviLix.Platform.Base.Types.Configuration;
using System;
using System.Collections.Concurrent;

namespace SolviLix.Platform.SF.BusinessActors.Configuration
{
    public class BusnessServiceActorConfiguration : IBusnessServiceActorConfiguration
    {
        private readonly ConcurrentDictionary<string, string> _data;

        public BusnessServiceActorConfiguration(ConcurrentDictionary<string, string> data)
        {
            _data = data;
        }

        public Int32 ServiceRetryIntervalMillisec
        {
            get {
                string value;
                int i;
                // The interval defaults to 100 milliseconds.
                return _data.TryGetValue("BusinessService:RetryIntervalMillisec", out value) && Int32.TryParse(value, out i) ? i : 100; 
            }

        }

        public Int32 ServiceRetryMaxCount
        {
            get {
                string value;
                int i;
                // The retry count also defaults to 100.
                return _data.TryGetValue("BusinessService:RetryMaxCount", out value) && Int32.TryParse(value, out i) ? i : 100; 
            }
        }

        public TimeSpan ServiceTransactionTimeout
        {
            get {
                string value;
                int i;
                // The stored value is a whole number of seconds, so "90" becomes a 90-second
                // TimeSpan; without a valid value the timeout is 3600 seconds, which is one hour.
                return _data.TryGetValue("BusinessService:TransactionTimeoutSec", out value) && Int32.TryParse(value, out i) ? TimeSpan.FromSeconds(i) : TimeSpan.FromSeconds(3600); 
            }
        }
    }
}
