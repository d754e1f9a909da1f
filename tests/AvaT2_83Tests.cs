/*
 * The tests build the container through Program.CreateContainer, as the host does. They check that
 * the package shares one device object across its services and the configurator. They check that
 * DoCommand sets only listed effects, and how it treats a command whose feature type cannot be
 * resolved or which cannot execute.
 */
using System;
using System.Linq;
using Common.Configurator;
using Common.Internal;
using Configurator.AvaT2_83;
using Example;
using Xunit;

/// <summary>
/// Uses IDisposable as the feature type, which the configurator does not resolve. It records
/// whether Execute ran and which resolver it got. Executable decides what CanExecute answers.
/// </summary>
class RecordingCommand : IConfiguratorCommand<IDisposable, string>
{
    public bool Executable;
    public bool Executed;
    public IFeatureResolver<IDisposable> Resolver;

    public string Error { get; set; }

    public bool CanExecute(BaseConfigurator configurator)
    {
        return Executable;
    }

    public void Execute(IFeatureResolver<IDisposable> resolver)
    {
        Executed = true;
        Resolver = resolver;
    }
}

public class AvaT2_83Tests
{
    [Fact]
    public void PluggingInSharesOneDeviceInstance()
    {
        var container = Program.CreateContainer();
        var instance = container.GetInstance<AvaT2_83DeviceInstance>();
        // Single throws unless exactly one registered device matches these IDs, and Same requires
        // that match to be the very object resolved by its concrete type.
        Assert.Same(instance, container.GetAllInstances<IDeviceInstance>().Single(d => d.Vendor_ID == Constants.IXTELIN_VID && d.Product_ID == 0x78 && d.Edition_ID == 131));
        Assert.Same(instance, container.GetAllInstances<ISupportedBasicEffectInstance>().Single());
        Assert.Same(instance, container.GetAllInstances<BaseConfigurator>().Single().DeviceInstance);
    }

    [Fact]
    public void DoCommandSetsListedEffectsOnly()
    {
        var configurator = Program.CreateContainer().GetAllInstances<BaseConfigurator>().Single();
        Assert.True(configurator.DoCommand(new SetEffectCommand { Effect = "breathing" }));
        var unlisted = new SetEffectCommand { Effect = "strobe" };
        // "strobe" is expected to be missing from the device's effect list, so DoCommand fails and
        // Error names the effect.
        Assert.False(configurator.DoCommand(unlisted));
        Assert.Contains("strobe", unlisted.Error);
    }

    [Fact]
    public void DoCommandPassesNullForUnresolvedFeatureAndSkipsWhatCannotExecute()
    {
        var configurator = Program.CreateContainer().GetAllInstances<BaseConfigurator>().Single();
        var unresolved = new RecordingCommand { Executable = true };
        // DoCommand still runs an executable command whose feature is unresolved, passing it a
        // null resolver and reporting success.
        Assert.True(configurator.DoCommand(unresolved));
        Assert.True(unresolved.Executed);
        Assert.Null(unresolved.Resolver);
        var blocked = new RecordingCommand();
        // CanExecute is false here, yet DoCommand answers true while Error is null; once Error is
        // set it answers false, and Execute never runs in either call.
        Assert.True(configurator.DoCommand(blocked));
        blocked.Error = "busy";
        Assert.False(configurator.DoCommand(blocked));
        Assert.False(blocked.Executed);
    }
}
