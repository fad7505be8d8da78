namespace PvfEdit.App.Common
{
    /// <summary>A pack decoder offered to PluginBootstrapper through MEF, picked by Name.</summary>
    public interface IPvfAlgorithm
    {
        string Name { get; }
    }

    /// <summary>A tool plug-in offered to PluginBootstrapper through MEF.</summary>
    public interface IPvfUtilityPlugin
    {
    }
}
