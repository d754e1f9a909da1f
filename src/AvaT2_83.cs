/*
 * Adapts one device model to the base configurator by copying its features into the base list and
 * running commands against a shared implementation object.
 */
using Common.Configurator;
using Common.DeviceDetection;
using Common.Internal;
using Configurator.AvaT2;

namespace Configurator.AvaT2_83
{
    public class AvaT2_83 : BaseConfigurator
    {
        private readonly AvaT2FeatureImpl _implementation;

        public AvaT2_83(ITextLogger logger, IThreadSafeList<ConnectedDevice> connectedDevices,
                        AvaT2_83DeviceInstance instance, AvaT2FeatureList features, AvaT2FeatureImpl implementation) : base(logger, connectedDevices)
        {
            Features.AddRange(features);
            DeviceInstance = instance;
            _implementation = implementation;
            // The implementation gets a back-reference to this configurator before any command can
            // reach it.
            _implementation.Configurator = this;
        }

        public override bool DoCommand<TFeature, TResult>(IConfiguratorCommand<TFeature, TResult> command)
        {
            if (command.CanExecute(this))
            {
                // If the implementation does not resolve TFeature, the command receives null.
                command.Execute(_implementation as IFeatureResolver<TFeature>);
            }
            // Success means only that Error is empty, so a command skipped by CanExecute counts as
            // success unless it set Error.
            return string.IsNullOrEmpty(command.Error);
        }
    }
}
