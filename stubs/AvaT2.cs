// Stand-in for the AvaT2 family implementation, a device driver: it sends nothing.
using System;
using System.Collections.Generic;
using Common.Configurator;
using Common.Internal;

namespace Configurator.AvaT2
{
    public interface IBasicEffectFeature
    {
        // Answers an error text, or null.
        string SetEffect(string effect);
    }

    public class AvaT2FeatureList : List<Type>
    {
        public AvaT2FeatureList()
        {
            Add(typeof(IBasicEffectFeature));
        }
    }

    public class AvaT2FeatureImpl : IFeatureResolver<IBasicEffectFeature>, IBasicEffectFeature
    {
        public BaseConfigurator Configurator { get; set; }

        public string Effect { get; private set; }

        public IBasicEffectFeature Resolve()
        {
            return this;
        }

        public string SetEffect(string effect)
        {
            var device = Configurator.DeviceInstance;
            if (!((ISupportedBasicEffectInstance)device).SupportedBasicEffects.Contains(effect))
            {
                return $"effect '{effect}' is not supported by {device.Name}";
            }
            Effect = effect;
            return null;
        }
    }
}
