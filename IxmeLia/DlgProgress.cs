using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Small window with a progress bar (TXF.ProgressDlg): its Text names the work and
	/// msp.Decimate steps progressBar1.
	/// </summary>
	public class DlgProgress : Form
	{
		public ProgressBar progressBar1;

		public DlgProgress()
		{
			progressBar1 = new ProgressBar();
			progressBar1.Dock = DockStyle.Fill;
			this.ClientSize = new Size(300,24);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Controls.Add(progressBar1);
		}
	}
}
