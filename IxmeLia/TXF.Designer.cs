using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	public partial class TXF : System.Windows.Forms.Form
	{
		public IxmeLiaPlot MaxPlot1;
		public MenuStrip menuStrip1;
		public ToolStripMenuItem menuPractice;
		public ToolStripMenuItem menuMeasure;
		public ToolStripMenuItem menuCurveFit;
		public ToolStripMenuItem menuModeShapes;
		public ToolStripMenuItem menuExit;
		public System.Windows.Forms.Timer timer1;

		/// <summary>
		/// The plot fills the window under the menu bar; the timer polls the device.
		/// </summary>
		private void InitializeComponent()
		{
			this.MaxPlot1 = new IxmeLiaPlot();
			this.menuStrip1 = new MenuStrip();
			this.menuPractice = new ToolStripMenuItem();
			this.menuMeasure = new ToolStripMenuItem();
			this.menuCurveFit = new ToolStripMenuItem();
			this.menuModeShapes = new ToolStripMenuItem();
			this.menuExit = new ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.menuPractice, this.menuMeasure, this.menuCurveFit, this.menuModeShapes, this.menuExit });
			this.menuPractice.Text = "Practice";
			this.menuPractice.Click += new EventHandler(this.menuPractice_Click);
			this.menuMeasure.Text = "Measure";
			this.menuMeasure.Click += new EventHandler(this.menuMeasure_Click);
			this.menuCurveFit.Text = "Curve Fit";
			this.menuCurveFit.Click += new EventHandler(this.menuCurveFit_Click);
			this.menuModeShapes.Text = "Mode Shapes";
			this.menuModeShapes.Click += new EventHandler(this.menuModeShapes_Click);
			this.menuExit.Text = "Exit";
			this.menuExit.Click += new EventHandler(this.menuExit_Click);
			// 
			// MaxPlot1
			// 
			this.MaxPlot1.Dock = DockStyle.Fill;
			this.MaxPlot1.bnTxfAutoOK.Click += new EventHandler(this.bnTxfAutoOK_Click);
			this.MaxPlot1.bnTxfOK.Click += new EventHandler(this.bnTxfOK_Click);
			this.MaxPlot1.bnTxfCancel.Click += new EventHandler(this.bnTxfCancel_Click);
			this.MaxPlot1.bnTxfReject.Click += new EventHandler(this.bnTxfReject_Click);
			this.MaxPlot1.bnTxfPractice.Click += new EventHandler(this.bnTxfPractice_Click);
			foreach (RadioButton rb in new RadioButton[] { this.MaxPlot1.rbTxfTimeDomain, this.MaxPlot1.rbTxfFreqSpectrum, this.MaxPlot1.rbTxfAutoSpectrum, this.MaxPlot1.rbTxfFreqResp, this.MaxPlot1.rbTxfCoherence })
				rb.CheckedChanged += new EventHandler(this.rbTxfDomain_CheckedChanged);
			// The plot's buttons and Stability tab that only a host wires, and that TXF gives no job, are not shown.
			foreach (Button bn in new Button[] { this.MaxPlot1.bnMain1, this.MaxPlot1.bnMain2, this.MaxPlot1.bnMain3, this.MaxPlot1.bnMain4, this.MaxPlot1.bnMain5, this.MaxPlot1.bnMain6, this.MaxPlot1.bnMain7, this.MaxPlot1.bnMain8, this.MaxPlot1.bnMain9, this.MaxPlot1.bnMain10, this.MaxPlot1.bnModalAutoFit, this.MaxPlot1.bnModalReFit })
				bn.Visible = false;
			this.MaxPlot1.tabControl1.TabPages.Remove(this.MaxPlot1.tabStabilityDOC);
			// 
			// timer1
			// 
			this.timer1.Interval = 100;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.timer1.Enabled = true;
			// 
			// TXF
			// 
			this.ClientSize = new Size(1024,720);
			this.Controls.Add(this.MaxPlot1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Text = "TXF";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
