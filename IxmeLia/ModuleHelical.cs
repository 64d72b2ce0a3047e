/*
 * Declares a module type that adds nothing of its own to ModuleBase.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace IxmeLia
{
    public class ModuleHelical : ModuleBase
    {
    }
}
