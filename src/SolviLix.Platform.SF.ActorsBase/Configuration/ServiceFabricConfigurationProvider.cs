/*
 * Copies every parameter of a named Service Fabric configuration package into a string dictionary
 * when the provider is constructed.
 */
using System.Collections.Concurrent;
using System.Fabric;

namespace SolviLix.Platform.SF.ActorsBase.Configuration
{
    public class ServiceFabricConfigurationProvider
    {
        public ServiceFabricConfigurationProvider(string configPackageName)
        {
            var package = FabricRuntime.GetActivationContext().GetConfigurationPackageObject(configPackageName);
            foreach (var section in package.Settings.Sections)
            {
                foreach (var parameter in section.Parameters)
                {
                    // Keys join the section and parameter names with a colon, so section
                    // BusinessService with parameter RetryMaxCount gives
                    // "BusinessService:RetryMaxCount"; a repeated key keeps the last value
                    // written.
                    Data[section.Name + ":" + parameter.Name] = parameter.Value;
                }
            }
        }

        public ConcurrentDictionary<string, string> Data { get; } = new ConcurrentDictionary<string, string>();
    }
}
