/*
 * Registers this device model with the SimpleInjector container so it appears in the
 * device-instance, effect and configurator collections.
 */
using Common.Configurator;
using Common.Internal;
using SimpleInjector;
using SimpleInjector.Advanced;
using SimpleInjector.Packaging;

namespace Configurator.AvaT2_83
{
    public class AvaT2_83Package : IPackage
    {     
        public void RegisterServices(Container container)
        {
            // One singleton registration is reused below, so the concrete type and both interface
            // collections resolve to the same object.
            var instanceRegistration = Lifestyle.Singleton.CreateRegistration<AvaT2_83DeviceInstance>(container);

            container.AddRegistration(typeof(AvaT2_83DeviceInstance), instanceRegistration);

            container.AppendToCollection(typeof(IDeviceInstance), instanceRegistration);

            container.AppendToCollection(typeof(ISupportedBasicEffectInstance), instanceRegistration);

            container.AppendToCollection(typeof(BaseConfigurator), Lifestyle.Singleton.CreateRegistration<AvaT2_83>(container));
        }
    }
}
