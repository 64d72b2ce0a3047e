using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The program's start: runs the main window.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new TXF());
		}
	}
}
