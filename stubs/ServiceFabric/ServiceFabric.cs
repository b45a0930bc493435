// Stand-in for the Service Fabric SDK and runtime, which no registry here serves: only what this project calls.
using System;
using System.Collections.Concurrent;
using System.Fabric;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.ServiceFabric.Actors;
using Microsoft.ServiceFabric.Actors.Runtime;
using Microsoft.ServiceFabric.Services.Runtime;

namespace System.Fabric
{
    public class StatefulServiceContext { }
    public static class FabricRuntime { public static CodePackageActivationContext GetActivationContext() => new CodePackageActivationContext(); }
    public class CodePackageActivationContext
    {
        public ConfigurationPackage GetConfigurationPackageObject(string packageName)
        {
            var settings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, packageName, "Settings.xml")).Root;
            return new ConfigurationPackage { Settings = new ConfigurationSettings { Sections = settings.Elements().Select(s => new ConfigurationSection
            {
                Name = (string)s.Attribute("Name"),
                Parameters = s.Elements().Select(p => new ConfigurationProperty { Name = (string)p.Attribute("Name"), Value = (string)p.Attribute("Value") }).ToArray()
            }).ToArray() } };
        }
    }
    public class ConfigurationPackage { public ConfigurationSettings Settings { get; init; } }
    public class ConfigurationSettings { public ConfigurationSection[] Sections { get; init; } }
    public class ConfigurationSection { public string Name { get; init; } public ConfigurationProperty[] Parameters { get; init; } }
    public class ConfigurationProperty { public string Name { get; init; } public string Value { get; init; } }
}

namespace Microsoft.ServiceFabric.Actors
{
    /// <summary>
    /// The id is dropped here, while Service Fabric's ActorId keeps it.
    /// </summary>
    public class ActorId { public ActorId(string id) { } }
}

namespace Microsoft.ServiceFabric.Actors.Runtime
{
    public enum StatePersistence { Persisted }
    public class StatePersistenceAttribute : Attribute { public StatePersistenceAttribute(StatePersistence statePersistence) { } }
    public class ActorServiceAttribute : Attribute { public string Name { get; set; } }
    public class ActorTypeInformation { }
    public abstract class Actor { protected Actor(ActorService actorService, ActorId actorId) { } }
    public class ActorService
    {
        public ActorService(StatefulServiceContext context, ActorTypeInformation actorTypeInfo, Func<ActorService, ActorId, Actor> actorFactory) { ActorFactory = actorFactory; }
        public Func<ActorService, ActorId, Actor> ActorFactory { get; }
    }
    public static class ActorRuntime
    {
        public static Task RegisterActorAsync<TActor>(Func<StatefulServiceContext, ActorTypeInformation, ActorService> actorServiceFactory) where TActor : Actor
        {
            // Here the factory runs at once and the service is kept in a static dictionary,
            // whereas Service Fabric builds actor services when their replicas open.
            ServiceRuntime.Services[typeof(TActor)] = actorServiceFactory(new StatefulServiceContext(), new ActorTypeInformation());
            Console.WriteLine("Registered actor type " + typeof(TActor).FullName);
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.ServiceFabric.Services.Runtime
{
    public static class ServiceRuntime { public static readonly ConcurrentDictionary<Type, ActorService> Services = new(); }
}

namespace Microsoft.ServiceFabric.Actors.Client
{
    public static class ActorProxy
    {
        public static TActor Create<TActor>(ActorId actorId) where TActor : Actor
        {
            var service = ServiceRuntime.Services[typeof(TActor)];
            // Each call returns a fresh actor from the factory, where Service Fabric returns a
            // remoting proxy for an actor interface.
            return (TActor)service.ActorFactory(service, actorId);
        }
    }
}
