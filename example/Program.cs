// The host's part: loads the package and sets an effect.
using System;
using System.Linq;
using Common.Configurator;
using Common.DeviceDetection;
using Common.Internal;
using Configurator.AvaT2;
using Configurator.AvaT2_83;
using SimpleInjector;

namespace Example
{
    /// <summary>
    /// Has no members, so it only satisfies the ITextLogger parameter that configurators take in
    /// their constructor when the container builds them.
    /// </summary>
    public class TextLogger : ITextLogger
    {
    }

    public class ConnectedDevices : IThreadSafeList<ConnectedDevice>
    {
    }

    /// <summary>
    /// CanExecute only checks that the configurator lists IBasicEffectFeature among its Features;
    /// Execute then resolves that feature and keeps whatever SetEffect answers.
    /// </summary>
    public class SetEffectCommand : IConfiguratorCommand<IBasicEffectFeature, string>
    {
        public string Effect { get; set; }

        /// <summary>
        /// Written only by Execute; it stays null when SetEffect succeeds and holds the error text
        /// otherwise.
        /// </summary>
        public string Error { get; private set; }

        public bool CanExecute(BaseConfigurator configurator)
        {
            return configurator.Features.Contains(typeof(IBasicEffectFeature));
        }

        public void Execute(IFeatureResolver<IBasicEffectFeature> resolver)
        {
            Error = resolver.Resolve().SetEffect(Effect);
        }
    }

    public static class Program
    {
        public static Container CreateContainer()
        {
            var container = new Container();
            container.Register<ITextLogger, TextLogger>();
            container.Register<IThreadSafeList<ConnectedDevice>, ConnectedDevices>();
            // Each configurator gets its own family implementation.
            container.Options.SuppressLifestyleMismatchVerification = true;
            new AvaT2_83Package().RegisterServices(container);
            return container;
        }

        public static int Main(string[] args)
        {
            // First throws InvalidOperationException when the package registered no configurator.
            var configurator = CreateContainer().GetAllInstances<BaseConfigurator>().First();
            var device = configurator.DeviceInstance;
            // The IDs print in hex, so 0x3A1C shows as 3A1C; the edition prints in decimal.
            Console.WriteLine($"{device.Name}, vendor {device.Vendor_ID:X}, product {device.Product_ID:X}, edition {device.Edition_ID}");
            Console.WriteLine("effects: " + string.Join(", ", ((ISupportedBasicEffectInstance)device).SupportedBasicEffects));
            // args[0] throws IndexOutOfRangeException when the program gets no argument.
            var command = new SetEffectCommand { Effect = args[0] };
            if (!configurator.DoCommand(command))
            {
                // Exit code 1 tells the caller the effect was not set.
                Console.WriteLine(command.Error);
                return 1;
            }
            Console.WriteLine("set " + args[0]);
            return 0;
        }
    }
}
