using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Boring module: supplies its own plot lists and its own AxialSolution value, and reuses the
    /// base lookups, data-series labels and titles.
    /// </summary>
    public class ModuleBoring : ModuleBase
    {
        /// <summary>
        /// Hides ModuleBase.AxialSolution with "new", so only calls made through the ModuleBoring
        /// type return 1.
        /// </summary>
        public static new int AxialSolution()
        {
            return ((int)SolutionState.AXIAL);
        }

        /// <summary>
        /// See LobingPlotNumbers for meaning of LobingPlotNames.
        /// </summary>
        public override string[] LobingPlotNames()
        {
            // Parallel to LobingPlotNumbers, index by index. The seven names must stay aligned
            // with the seven numbers.
            return (new string[] { "Feed/Rev. Plot", "MRR Plot", "Power Plot", "Diametral Stock Removal Plot", "MRR (Stock Removal) Plot", "Power (Stock Removal) Plot", "Dashboard" });

        }
        /// <summary>
        /// See LobingPlotNames for meaning of LobingPlotNumbers
        /// </summary>
        public override int[] LobingPlotNumbers()
        {
            // Plot 28 again appears twice, at index 0 and index 6, so looking up 28 returns
            // "Feed/Rev. Plot".
            return (new int[] { 28, 30, 29, 69, 70, 71, 28 });
        }
    }
}
