using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;

namespace IxmeLia
{
    /// <summary>
    /// Helical mode adds nothing of its own and uses ModuleBase as it is.
    /// </summary>
    public class ModuleHelical : ModuleBase
    {
    }
}
