// Stand-ins for the host's libraries (Common.*) and SimpleInjector.Packaging.
using System;
using System.Collections.Generic;
using Common.DeviceDetection;
using Common.Internal;

namespace SimpleInjector.Packaging
{
    public interface IPackage
    {
        void RegisterServices(Container container);
    }
}

namespace Common.Internal
{
    public interface ITextLogger
    {
    }

    public interface IThreadSafeList<T>
    {
    }

    public interface IDeviceInstance
    {
        uint Vendor_ID { get; }
        uint Product_ID { get; }
        uint Edition_ID { get; }
        string Name { get; }
    }

    public interface ISupportedBasicEffectInstance
    {
        List<string> SupportedBasicEffects { get; }
    }

    public static class Constants
    {
        public const uint IXTELIN_VID = 0x3A1C;
    }
}

namespace Common.DeviceDetection
{
    public class ConnectedDevice
    {
    }
}

namespace Common.Configurator
{
    public interface IFeatureResolver<TFeature>
    {
        TFeature Resolve();
    }

    public interface IConfiguratorCommand<TFeature, TResult>
    {
        string Error { get; }
        bool CanExecute(BaseConfigurator configurator);
        void Execute(IFeatureResolver<TFeature> resolver);
    }

    public abstract class BaseConfigurator
    {
        protected BaseConfigurator(ITextLogger logger, IThreadSafeList<ConnectedDevice> connectedDevices)
        {
        }

        public List<Type> Features { get; } = new List<Type>();

        public IDeviceInstance DeviceInstance { get; protected set; }

        public abstract bool DoCommand<TFeature, TResult>(IConfiguratorCommand<TFeature, TResult> command);
    }
}
