/*
 * Receives plugin and algorithm implementations through MEF [ImportMany] properties, which
 * composition fills in. UpdatePvfAlgorithm then selects the first algorithm whose Name equals
 * AppCore.Setting.CurrentPvfAlgorithm, or null when none matches. It must be called after
 * composition and again whenever that setting changes.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using GMTool;
using PvfEdit.App.Common;

namespace PvfEdit.App.PvfHelp
{
    [SuppressMessage("ReSharper", "AutoPropertyCanBeMadeGetOnly.Global")]
    internal class PluginBootstrapper
    {
        [System.ComponentModel.Composition.ImportMany]
        public IEnumerable<IPvfUtilityPlugin> Plugins { get; set; }

        [System.ComponentModel.Composition.ImportMany]
        public IEnumerable<IPvfAlgorithm> PvfAlgorithm { get; set; }

        public IPvfAlgorithm CurrentPvfAlgorithm { get; private set; }

        public void UpdatePvfAlgorithm()
        {
            CurrentPvfAlgorithm = PvfAlgorithm.FirstOrDefault(item => item.Name == AppCore.Setting.CurrentPvfAlgorithm);
        }
    }
}
