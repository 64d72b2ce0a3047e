using System.Windows.Forms;
namespace IxmeLia
{
	/// <summary>
	/// Handles the code for the Turning Module.  Derived from
	/// the base class ModuleBase.
	/// </summary>
	public class ModuleTurning : ModuleBase
	{
        /// <summary>
        /// The turning module reports the axial solution state through this static method.
        /// </summary>
        public static int AxialSolution()
        {
            return (int)SolutionState.AXIAL;
        }

        /// <summary>
        /// Returns the lobing plot names for this module.
        /// </summary>
        public override string[] LobingPlotNames()
        {
            return new string[] { "DOC (Ap) Plot", "MRR Plot", "Power Plot","Dashboard" };
        }

        /// <summary>
        /// Returns the lobing plot numbers for this module.
        /// </summary>
        public override int[] LobingPlotNumbers()
        {
            // The fourth entry reuses 28, so the Dashboard name maps to the same plot number as
            // the DOC plot; the indices must stay in step with LobingPlotNames.
            return new int[] { 28, 30, 29,28 };
        }
	}
}
