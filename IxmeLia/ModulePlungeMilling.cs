/*
 * Plunge milling module: it lists eight lobing plots by name and number, paired by position, and
 * exposes the axial solution state as an int.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace IxmeLia
{
    public class ModulePlungeMilling : ModuleBase
    {
        public static int AxialSolution()
        {
            return (int)SolutionState.AXIAL;
        }

        public override string[] LobingPlotNames()
        {
            return new string[] { "Feed/Rev. Plot", "Feedrate Plot", "MRR Plot", "Power Plot", "WOC Plot", "MRR (WOC) Plot", "Power (WOC) Plot", "Dashboard" };
        }

        /// <summary>
        /// The WOC entries map to 69, 70 and 71, and Dashboard reuses 28.
        /// </summary>
        public override int[] LobingPlotNumbers()
        {
            return new int[] { 28, 61, 30, 29, 69, 70, 71, 28 };
        }
    }
}
