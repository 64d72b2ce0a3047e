/*
 * RCSA module listing four lobing plots, paired by position with their plot numbers; Dashboard
 * reuses plot number 28.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace IxmeLia
{
    public class ModuleRCSA : ModuleBase
    {
        public override string[] LobingPlotNames()
        {
            return new string[] { "DOC (Ap) Plot", "MRR Plot", "Power Plot", "Dashboard" };
        }

        public override int[] LobingPlotNumbers()
        {
            return new int[] { 28, 30, 29, 28 };
        }
    }
}
