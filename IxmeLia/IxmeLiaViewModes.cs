/*
 * Shows measured modal data for one direction at a time (X, Y or Z), as a text list and as an
 * animated 3D plot of mode shapes. A caller sizes the arrays with SetArrays, fills stiffness,
 * damping, frequency and coordinate data, and builds the point order with SortArrays. UpdateScreen
 * then fills the list and sets the static-stiffness estimate. Draw3D renders every selected mode,
 * using the list selection, the Normal reference column, the sorted point order and the Time
 * phase. UI events change Normal, the direction or the selection, or advance Time, and then
 * refresh the list or the 3D view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{

public class IxmeLiaViewModes : System.Windows.Forms.Form
{
	/// <summary>
	/// 3D drawing surface; the constructor gives it a back-reference to this form through its
	/// ViewModes property.
	/// </summary>
	public Base3D pictureBox1;
	private ListBox listBox1;
	private Label label2;
	private RadioButton radioButton3;
	private RadioButton radioButton4;
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Animation phase in radians, used as cos(Time) when point heights are drawn. While Animate is
	/// checked the timer adds 0.1 per tick; otherwise it resets the phase to 0.
	/// </summary>
	public double Time;
	/// <summary>
	/// Valid range is 0..Points. A value N of 1 or more selects column N-1 of the K arrays.
	/// UpdateScreen and WriteTolbNormal reset out-of-range values to 0.
	/// </summary>
	public int Normal; //identifies the file to normalize to, if zero, choose the most flexibile file
	public int ModesX; //# Modes Measured in X direction
	public int ModesY; //# Modes Measured in Y direction
	public int ModesZ; //# Modes Measured in Z direction
	/// <summary>
	/// Second dimension of every K, Imag and D array and the length of X, Y, Z and Sort. SetArrays
	/// keeps it in 1..1000.
	/// </summary>
	private int Points; //Number of X, Y, Z points per Mode
	/// <summary>
	/// Indexed [mode, point]. The sign is ignored when the most flexible point is chosen.
	/// </summary>
	public double[,] KX;  //Mode Stiffness Array
	public double[,] KY;  //Mode Stiffness Array
	public double[,] KZ;  //Mode Stiffness Array
	/// <summary>
	/// Its absolute value is listed as the mode's flexibility in m/N.
	/// </summary>
	public double[,] ImagX;
	public double[,] ImagY;
	public double[,] ImagZ;
	/// <summary>
	/// Natural frequency in Hz per mode; the listed mass is K/(2*pi*f)^2.
	/// </summary>
	public double[] FreqX;
	public double[] FreqY;
	public double[] FreqZ;
	/// <summary>
	/// Damping per mode and point, listed multiplied by 100 as a percentage.
	/// </summary>
	public double[,] DX;
	public double[,] DY;
	public double[,] DZ;
	/// <summary>
	/// Point coordinates in metres; axis labels multiply by 1000 for mm or by 39.37 for inches.
	/// </summary>
	public double[] X;
	public double[] Y;
	public double[] Z;
	/// <summary>
	/// A permutation of point indices, not a copy of the coordinates. Sort[i] is the i-th point in
	/// drawing order.
	/// </summary>
	public int[] Sort; //sort points from lower left to upper right

	CheckBox checkBox1;
	private Label label1;
	private Button bnPlus;
	private Button bnMinus;
	private Label lbNormal;
	private RadioButton radioButton5;
	private Label label3;
	private Label lbStaticStiffness;
	private CheckBox ckXLines;
	private CheckBox ckYLines;
	private Button bnExport;
	private Timer timer1;
	public int MetricUnits=1; //1: Metric (Newtons, Meters), 0: English (Pounds, Inches)

	public IxmeLiaViewModes()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		pictureBox1.ViewModes = this;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Layout code. The list allows multi-selection, so several modes can be plotted together.
	/// bnPlus and bnMinus share one handler, and the timer runs from creation at a 50 ms interval.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.pictureBox1 = new IxmeLia.Base3D();
		this.listBox1 = new System.Windows.Forms.ListBox();
		this.label2 = new System.Windows.Forms.Label();
		this.radioButton5 = new System.Windows.Forms.RadioButton();
		this.radioButton4 = new System.Windows.Forms.RadioButton();
		this.radioButton3 = new System.Windows.Forms.RadioButton();
		this.checkBox1 = new System.Windows.Forms.CheckBox();
		this.timer1 = new System.Windows.Forms.Timer(this.components);
		this.label1 = new System.Windows.Forms.Label();
		this.lbNormal = new System.Windows.Forms.Label();
		this.bnPlus = new System.Windows.Forms.Button();
		this.bnMinus = new System.Windows.Forms.Button();
		this.label3 = new System.Windows.Forms.Label();
		this.lbStaticStiffness = new System.Windows.Forms.Label();
		this.ckXLines = new System.Windows.Forms.CheckBox();
		this.ckYLines = new System.Windows.Forms.CheckBox();
		this.bnExport = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// pictureBox1
		// 
		this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.pictureBox1.BackColor = System.Drawing.Color.White;
		this.pictureBox1.Location = new System.Drawing.Point(12, 38);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(792, 348);
		this.pictureBox1.TabIndex = 0;
		this.pictureBox1.TabStop = false;
		// 
		// listBox1
		// 
		this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.listBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.listBox1.ItemHeight = 19;
		this.listBox1.Location = new System.Drawing.Point(170, 413);
		this.listBox1.Name = "listBox1";
		this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		this.listBox1.Size = new System.Drawing.Size(638, 156);
		this.listBox1.TabIndex = 3;
		this.listBox1.SelectedIndexChanged += new System.EventHandler(listBox1_SelectedIndexChanged);
		// 
		// label2
		// 
		this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.label2.Location = new System.Drawing.Point(417, 389);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(120, 24);
		this.label2.TabIndex = 5;
		this.label2.Text = "Mode List";
		// 
		// radioButton5
		// 
		this.radioButton5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.radioButton5.Location = new System.Drawing.Point(421, 8);
		this.radioButton5.Name = "radioButton5";
		this.radioButton5.Size = new System.Drawing.Size(120, 24);
		this.radioButton5.TabIndex = 3;
		this.radioButton5.Text = "Z-Direction";
		this.radioButton5.Click += new System.EventHandler(radioButton_Click);
		// 
		// radioButton4
		// 
		this.radioButton4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.radioButton4.Location = new System.Drawing.Point(268, 8);
		this.radioButton4.Name = "radioButton4";
		this.radioButton4.Size = new System.Drawing.Size(120, 24);
		this.radioButton4.TabIndex = 2;
		this.radioButton4.Text = "Y-Direction";
		this.radioButton4.Click += new System.EventHandler(radioButton_Click);
		// 
		// radioButton3
		// 
		this.radioButton3.Checked = true;
		this.radioButton3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.radioButton3.Location = new System.Drawing.Point(115, 8);
		this.radioButton3.Name = "radioButton3";
		this.radioButton3.Size = new System.Drawing.Size(120, 24);
		this.radioButton3.TabIndex = 1;
		this.radioButton3.TabStop = true;
		this.radioButton3.Text = "X-Direction";
		this.radioButton3.Click += new System.EventHandler(radioButton_Click);
		// 
		// checkBox1
		// 
		this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.checkBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.checkBox1.Location = new System.Drawing.Point(28, 514);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new System.Drawing.Size(112, 21);
		this.checkBox1.TabIndex = 8;
		this.checkBox1.Text = "Animate";
		this.checkBox1.Click += new System.EventHandler(checkBox1_Click);
		// 
		// timer1
		// 
		this.timer1.Enabled = true;
		this.timer1.Interval = 50;
		this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
		// 
		// label1
		// 
		this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.label1.Location = new System.Drawing.Point(24, 389);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(120, 40);
		this.label1.TabIndex = 9;
		this.label1.Text = "Normalized to File:";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lbNormal
		// 
		this.lbNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.lbNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lbNormal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.lbNormal.Location = new System.Drawing.Point(16, 427);
		this.lbNormal.Name = "lbNormal";
		this.lbNormal.Size = new System.Drawing.Size(134, 50);
		this.lbNormal.TabIndex = 10;
		this.lbNormal.Text = "Most Flexible\r\n(File #X)";
		this.lbNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// bnPlus
		// 
		this.bnPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.bnPlus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.bnPlus.Location = new System.Drawing.Point(111, 480);
		this.bnPlus.Name = "bnPlus";
		this.bnPlus.Size = new System.Drawing.Size(40, 24);
		this.bnPlus.TabIndex = 11;
		this.bnPlus.Text = "+";
		this.bnPlus.Click += new System.EventHandler(this.bnPlus_Click);
		// 
		// bnMinus
		// 
		this.bnMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.bnMinus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.bnMinus.Location = new System.Drawing.Point(15, 480);
		this.bnMinus.Name = "bnMinus";
		this.bnMinus.Size = new System.Drawing.Size(40, 24);
		this.bnMinus.TabIndex = 12;
		this.bnMinus.Text = "-";
		this.bnMinus.Click += new System.EventHandler(this.bnPlus_Click);
		// 
		// label3
		// 
		this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.label3.Location = new System.Drawing.Point(8, 9);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(101, 22);
		this.label3.TabIndex = 13;
		this.label3.Text = "Direction:";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lbStaticStiffness
		// 
		this.lbStaticStiffness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.lbStaticStiffness.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.lbStaticStiffness.Location = new System.Drawing.Point(170, 574);
		this.lbStaticStiffness.Name = "lbStaticStiffness";
		this.lbStaticStiffness.Size = new System.Drawing.Size(638, 25);
		this.lbStaticStiffness.TabIndex = 14;
		this.lbStaticStiffness.Text = "Estimated Static Stiffness:";
		this.lbStaticStiffness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ckXLines
		// 
		this.ckXLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.ckXLines.Checked = true;
		this.ckXLines.CheckState = System.Windows.Forms.CheckState.Checked;
		this.ckXLines.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.ckXLines.Location = new System.Drawing.Point(28, 541);
		this.ckXLines.Name = "ckXLines";
		this.ckXLines.Size = new System.Drawing.Size(112, 21);
		this.ckXLines.TabIndex = 15;
		this.ckXLines.Text = "X Lines";
		// 
		// ckYLines
		// 
		this.ckYLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.ckYLines.Checked = true;
		this.ckYLines.CheckState = System.Windows.Forms.CheckState.Checked;
		this.ckYLines.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
		this.ckYLines.Location = new System.Drawing.Point(28, 567);
		this.ckYLines.Name = "ckYLines";
		this.ckYLines.Size = new System.Drawing.Size(112, 21);
		this.ckYLines.TabIndex = 16;
		this.ckYLines.Text = "Y Lines";
		// 
		// bnExport
		// 
		this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.bnExport.Location = new System.Drawing.Point(671, 574);
		this.bnExport.Name = "bnExport";
		this.bnExport.Size = new System.Drawing.Size(137, 23);
		this.bnExport.TabIndex = 17;
		this.bnExport.Text = "Export Data to Clipboard";
		this.bnExport.UseVisualStyleBackColor = true;
		this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
		// 
		// IxmeLiaViewModes
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(820, 600);
		this.Controls.Add(this.bnExport);
		this.Controls.Add(this.ckYLines);
		this.Controls.Add(this.ckXLines);
		this.Controls.Add(this.lbStaticStiffness);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.radioButton5);
		this.Controls.Add(this.radioButton4);
		this.Controls.Add(this.bnMinus);
		this.Controls.Add(this.radioButton3);
		this.Controls.Add(this.bnPlus);
		this.Controls.Add(this.lbNormal);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.checkBox1);
		this.Controls.Add(this.listBox1);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.label2);
		this.Name = "IxmeLiaViewModes";
		this.Text = "Mode Shapes";
		this.Load += new System.EventHandler(this.IxmeLiaViewModes_Load);
		this.ResumeLayout(false);

	}
	/// <summary>
	/// Fills the list for the default X direction and selects the "All Modes" row.
	/// </summary>
	private void IxmeLiaViewModes_Load(object sender, System.EventArgs e) {
		UpdateScreen(0);
	}
	//-----------------------------------------------------------------------
	public void UpdateScreen(int DisplayMode) {
		// Rebuilds the list for the checked direction. Row 0 is "All Modes" and row i+1 is mode i.
		// DisplayMode is the row to select afterwards.
		int i;
		int j=0;
		double Flexibility;

		listBox1.Items.Clear();
		listBox1.Items.Insert(0,"All Modes");

		// Normal can arrive out of range from outside, so it is clamped to automatic mode here.
		if (Normal < 0) Normal=0;
		if (Normal > Points) Normal = 0;

		// Sums |1/K| over all listed modes at each mode's reference column; the static stiffness
		// is the reciprocal. Example: modes with K = 1e6 and 4e6 N/m give 1.25e-6 m/N, shown as
		// 8.00E+005 N/m.
		Flexibility=0;
		// Only one of the grouped radio buttons is checked, so only one of the three blocks adds
		// rows.
		if (radioButton3.Checked && ModesX > 0) {
			for (i=0; i<ModesX; i++) {
				// With a fixed Normal every mode uses the same column. In automatic mode each mode
				// can use a different column.
				if (Normal >0) {
					j=Normal-1;
				} else {
					j=GetMostFlexibleFile(KX,i);
				}
				if (MetricUnits == 1) {
					// Mass comes from K = m*(2*pi*f)^2. Example: K = 1e6 N/m at 100 Hz gives omega
					// = 628.3 and omega^2 = 3.948e5, so the mass is about 2.53 kg.
					listBox1.Items.Insert(i+1,"Mode " + 
						string.Format("{0:D}  \tFrequency {1:F0} Hz  \tStiffness {2:E2} N/m  ",i+1,FreqX[i],KX[i,j]) + 
						string.Format("\tDamping {0:F2}%  \tMass {1:E2} kg  \tFlex. {2:E2} m/N",DX[i,j]*100,KX[i,j]/Math.Pow(2.0*Math.PI*FreqX[i],2.0),Math.Abs(ImagX[i,j]))
						);
				} else {
					// N/m times 0.224809 lbf/N times 0.0254 m/in gives lbf/in, so 1e6 N/m shows as
					// about 5710 lbf/in. Kilograms times 2.2046 give lbm. Flexibility in m/N is
					// scaled by 39.37 in/m and 4.448 N/lbf.
					listBox1.Items.Insert(i+1,"Mode " + 
						string.Format("{0:D}  \tFrequency {1:F0} Hz  \tStiffness {2:E2} lbf/in  ",i+1,FreqX[i],0.224809*0.0254*KX[i,j]) + 
						string.Format("\tDamping {0:F2}%  \tMass {1:E2} lbm    \tFlex. {2:E2} in/lbf",DX[i,j]*100,2.204585537918871*KX[i,j]/Math.Pow(2.0*Math.PI*FreqX[i],2.0),Math.Abs(ImagX[i,j])*39.37007874015748*4.4482204893932185)
						);
				}
				// A zero stiffness makes this term infinite.
				Flexibility=Flexibility+Math.Abs(1.0/KX[i,j]);
			}
		}
		// Same layout as the X block, using the Y arrays.
		if (radioButton4.Checked && ModesY > 0) {
			for (i=0; i<ModesY; i++) {
				if (Normal >0) {
					j=Normal-1;
				} else {
					j=GetMostFlexibleFile(KY,i);
				}
				if (MetricUnits == 1) {
					listBox1.Items.Insert(i+1,"Mode " + 
						string.Format("{0:D}  \tFrequency {1:F0} Hz  \tStiffness {2:E2} N/m  ",i+1,FreqY[i],KY[i,j]) + 
						string.Format("\tDamping {0:F2}%  \tMass {1:E2} kg  \tFlex. {2:E2} m/N",DY[i,j]*100,KY[i,j]/Math.Pow(2.0*Math.PI*FreqY[i],2.0),Math.Abs(ImagY[i,j]))
						);
				} else {
					listBox1.Items.Insert(i+1,"Mode " + 
						string.Format("{0:D}  \tFrequency {1:F0} Hz  \tStiffness {2:E2} lbf/in  ",i+1,FreqY[i],0.224809*0.0254*KY[i,j]) + 
						string.Format("\tDamping {0:F2}%  \tMass {1:E2} lbm    \tFlex. {2:E2} in/lbf",DY[i,j]*100,2.204585537918871*KY[i,j]/Math.Pow(2.0*Math.PI*FreqY[i],2.0),Math.Abs(ImagY[i,j])*39.37007874015748*4.4482204893932185)
						);
				}
				Flexibility=Flexibility+Math.Abs(1.0/KY[i,j]);
			}
		}
		// Same layout as the X block, using the Z arrays.
		if (radioButton5.Checked && ModesZ > 0) {
			for (i=0; i<ModesZ; i++) {
				if (Normal >0) {
					j=Normal-1;
				} else {
					j=GetMostFlexibleFile(KZ,i);
				}
				if (MetricUnits == 1) {
					listBox1.Items.Insert(i+1,"Mode " + 
						string.Format("{0:D}  \tFrequency {1:F0} Hz  \tStiffness {2:E2} N/m  ",i+1,FreqZ[i],KZ[i,j]) + 
						string.Format("\tDamping {0:F2}%  \tMass {1:E2} kg  \tFlex. {2:E2} m/N",DZ[i,j]*100,KZ[i,j]/Math.Pow(2.0*Math.PI*FreqZ[i],2.0),Math.Abs(ImagZ[i,j]))
						);
				} else {
					listBox1.Items.Insert(i+1,"Mode " + 
						string.Format("{0:D}  \tFrequency {1:F0} Hz  \tStiffness {2:E2} lbf/in  ",i+1,FreqZ[i],0.224809*0.0254*KZ[i,j]) + 
						string.Format("\tDamping {0:F2}%  \tMass {1:E2} lbm    \tFlex. {2:E2} in/lbf",DZ[i,j]*100,2.204585537918871*KZ[i,j]/Math.Pow(2.0*Math.PI*FreqZ[i],2.0),Math.Abs(ImagZ[i,j])*39.37007874015748*4.4482204893932185)
						);
				}
				Flexibility=Flexibility+Math.Abs(1.0/KZ[i,j]);
			}
		}
		// A row past the end of the rebuilt list throws, and the empty catch ignores it. Setting
		// the index also raises SelectedIndexChanged, which redraws.
		try {
			listBox1.SelectedIndex = DisplayMode;
		}
		catch {
		}
		// Reads the selection, so it must run after SelectedIndex is set.
		WriteTolbNormal();
		if (MetricUnits == 1) {
			// With no modes in the checked direction Flexibility stays 0 and the text shows an
			// infinite stiffness. A zero K makes the sum infinite and the text 0.
			lbStaticStiffness.Text = string.Format("Estimated Static Stiffness: {0:E2} N/m",1.0/Flexibility);
		} else {
			// Same 0.224809*0.0254 factor as the list rows, converting N/m to lbf/in.
			lbStaticStiffness.Text = string.Format("Estimated Static Stiffness: {0:E2} lbf/in",1.0/Flexibility*0.224809*0.0254);
		}
		pictureBox1.Invalidate();
	}
	//-----------------------------------------------------------------------
	public void WriteTolbNormal() {
		// Updates the reference label. In automatic mode it names the most flexible column for the
		// first selected mode, shown 1-based. With "All Modes" or nothing selected, DisplayMode is
		// -1 or below and no number is shown.
		int i=0;

		if (Normal < 0) Normal=0;
		if (Normal > Points) Normal = 0;

		int DisplayMode=listBox1.SelectedIndex-1;

		if (Normal == 0) {
			if (DisplayMode >= 0) {
				// A selected row beyond the direction's mode count throws IndexOutOfRange. The
				// catch falls back to column 0, so the label reads File #1.
				try {
					if (radioButton3.Checked && ModesX > 0) {
						i=GetMostFlexibleFile(KX,DisplayMode);
					}
					if (radioButton4.Checked && ModesY > 0) {
						i=GetMostFlexibleFile(KY,DisplayMode);
					}
					if (radioButton5.Checked && ModesZ > 0) {
						i=GetMostFlexibleFile(KZ,DisplayMode);
					}
				}
				catch {
					i=0;
				}
				lbNormal.Text="Most Flexible\r\n(File #" + (i+1).ToString() + ")";
			} else {
				lbNormal.Text="Most Flexible\r\n ";
			}
		} else {
			lbNormal.Text = string.Format("#{0:D}",Normal);
		}
	}
	//-----------------------------------------------------------------------
	public int GetMostFlexibleFile(double[,] StiffnessArray,int M) {
		// Returns the column with the smallest |K| for mode M; on a tie the first such column
		// wins. Example: the row [5e5, -2e5, 3e5] returns 1. If Points is 0, or no value is below
		// 1e100, the result stays 0.
		int i;
		int j=0;
		double MinStiffness=1e100;

		for (i=0; i<Points; i++) {
			if (Math.Abs(StiffnessArray[M,i]) < MinStiffness) {
				j=i;
				MinStiffness=Math.Abs(StiffnessArray[M,i]);
			}
		}
		return j;
	}
	//-----------------------------------------------------------------------
	public void Draw3D(Device device, double Horiz, double Vert) {
		// Draws the grid, every selected mode of the checked direction as spheres joined by rods,
		// and the axis labels. Horiz and Vert are view angles in units of 1/4000 of a turn, so
		// 1000 means 90 degrees. Vert gets an extra 90 degrees so that the grid plane faces the
		// camera. World is rebuilt from these two rotations before each object, because each
		// placement multiplies into it.
		int i,j=0,b;
		double XMin=0;
		double XMax=1;
		double YMin=-1;
		double YMax=0;
		double ZMin=-1;
		double ZMax=1;
		double MaxY;
		double MinStiffness;
		float TextWidth, TextHeight;
		double TPosX, TPosY, TPosZ;
		string OutStr;
		Microsoft.DirectX.Direct3D.GlyphMetricsFloat[] mg ;
		System.Drawing.Font stdFont = new System.Drawing.Font("Times New Roman",12,FontStyle.Bold);

		
		device.RenderState.Ambient=Color.FromArgb(0x00FFFFFF);

		// The camera sits at z = -100 and looks at the origin. The orthographic volume is 30 by 32
		// units, with depths 70 to 130 from the camera, so the scene must stay within about 30
		// units of the origin.
		device.Transform.View = Matrix.LookAtLH(new Vector3(0,0,-100),new Vector3(0,0,0), new Vector3(0,1,0));
       	device.Transform.Projection = Matrix.OrthoLH(30f,32,70f,130f);

		device.VertexFormat = Microsoft.DirectX.Direct3D.VertexFormats.Position | Microsoft.DirectX.Direct3D.VertexFormats.Normal | Microsoft.DirectX.Direct3D.VertexFormats.Diffuse;
		device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
       	device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));

		device.SetTexture(0,null); //Don't have a texture.
		pictureBox1.Color(255,0,0,0);
		// Draws two black 20-unit rods in the grid plane. The three transforms after the second
		// draw undo the rotations and the translation, so World ends as the plain view rotation.
		Mesh Cylinder = Mesh.Cylinder(device,0.09f,0.09f,20.0f,5,5); 

		device.Transform.World = Matrix.RotationY((float)(90.0*Math.PI/180.0)) * device.Transform.World; //Get 90~
		Cylinder.DrawSubset(0);
		device.Transform.World = Matrix.Translation(0.0f,0.0f,-10.0f) * device.Transform.World;
		device.Transform.World = Matrix.RotationY((float)(90.0*Math.PI/180.0)) * device.Transform.World; //Get 90~
		Cylinder.DrawSubset(0);
		device.Transform.World = Matrix.RotationY((float)(-90.0*Math.PI/180.0)) * device.Transform.World; //Get 90~
		device.Transform.World = Matrix.Translation(0.0f,0.0f,10.0f) * device.Transform.World;
		device.Transform.World = Matrix.RotationY((float)(-90.0*Math.PI/180.0)) * device.Transform.World;

		Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[] verts = new Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[2];
		// Eleven lines each way, 2 units apart, form a 20 by 20 grid from -10 to 10 in X and Z at
		// Y = 0.
		for (i=0;i<=10;i++) {
			verts[0].X=-10+i*2;
			verts[1].X=-10+i*2;
			verts[0].Y=0;
			verts[1].Y=0;
			verts[0].Z=-10;
			verts[1].Z= 10;
			verts[0].Rhw=0;
			verts[1].Rhw=0;
			device.DrawUserPrimitives(PrimitiveType.LineList, 1, verts);
			verts[0].X=-10;
			verts[1].X= 10;
			verts[0].Z=-10+i*2;
			verts[1].Z=-10+i*2;
			device.DrawUserPrimitives(PrimitiveType.LineList, 1, verts);
		}

		Cylinder.Dispose();

		// X is scaled to its own min..max, and Y to a range symmetric about zero. Example: X from
		// 0.1 to 0.5 puts 0.3 at TPosX 0. With max |Y| = 0.2, Y = 0.1 maps to TPosY = 10 - 20*0.75
		// = -5. The two guards prevent division by zero when all X values are equal or all Y
		// values are zero.
		if (Points > 0) {
			XMin=X[0];
			XMax=X[0];
			MaxY=Math.Abs(Y[0]);
			for (i=1;i<Points;i++) {
				if (X[i] < XMin) XMin=X[i];
				if (X[i] > XMax) XMax=X[i];
				if (Math.Abs(Y[i]) > MaxY) MaxY=Math.Abs(Y[i]);
			}
			if (XMin == XMax) XMax++;
			if (MaxY == 0) MaxY=1.0;
			YMin=-MaxY;
			YMax=MaxY;
		}
		Mesh Sphere = Mesh.Sphere(device,0.25f,6,6); 
		Mesh Sphere2 = Mesh.Sphere(device,0.45f,6,6); 
		MinStiffness=1e100;
		// The X direction is drawn by DrawAllPoints, which also draws the Y-direction rods. The Y
		// and Z branches below draw only rods within a row.
		if (radioButton3.Checked && ModesX > 0 && Points > 0) {
			DrawAllPoints(ModesX,device,Horiz,Vert,KX);
		}
		if (radioButton4.Checked && ModesY > 0 && Points > 0) {
			for (b=0; b<ModesY; b++) {
				// Mode b is drawn when either the "All Modes" row or its own row (b+1) is
				// selected.
				if (listBox1.SelectedItems.Contains(listBox1.Items[0]) || listBox1.SelectedItems.Contains(listBox1.Items[b+1])) {
					pictureBox1.Color(b);
					if (Normal > 0) {
						j=Normal-1;
					} else {
						j=0;
						MinStiffness=1e100;
						for (i=0; i<Points; i++) {
							if (Math.Abs(KY[b,i]) < MinStiffness) {
								j=i;
								MinStiffness=Math.Abs(KY[b,i]);
							}
						}
					}
					for (i=0;i<Points;i++) {
						TPosX=-10+20*((X[Sort[i]]-XMin)/(XMax-XMin));
						TPosY= 10-20*((Y[Sort[i]]-YMin)/(YMax-YMin));
						// Height is 10*cos(Time)*K_ref/K_point, i.e. flexibility relative to the
						// reference point, so the reference point swings between +10 and -10.
						// Example: K_ref = 2e5 and K_point = 4e5 give 5*cos(Time). A negative K
						// flips the point to the other side.
						TPosZ= 10*Math.Cos(Time)*(KY[b,j]/KY[b,Sort[i]]);
						device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
				       	device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));

						// verts[0] still holds the previous point, so it moves to verts[1] first.
						// Because Sort orders by Y, equal screen Y means the previous point is in
						// the same row, and a rod joins them.
						verts[1].X=verts[0].X;
						verts[1].Y=verts[0].Y;
						verts[1].Z=verts[0].Z;
						verts[0].X=(float)TPosX;
						verts[0].Y=(float)TPosY;
						verts[0].Z=(float)TPosZ;
						if (i > 0 && verts[0].Y == verts[1].Y) {
							DrawLineXDir(device,verts);
						}
						device.Transform.World = Matrix.Translation((float)TPosX,(float)TPosY,(float)TPosZ) * device.Transform.World;
						Sphere.DrawSubset(0);
						// The reference point gets a larger red wireframe sphere. The fill mode
						// and the mode colour are restored so later points draw normally.
						if (Sort[i] == j) {
							pictureBox1.Color(255,255,0,0);

							device.RenderState.FillMode = FillMode.WireFrame;
							Sphere2.DrawSubset(0);
							device.RenderState.FillMode = FillMode.Solid;
							pictureBox1.Color(b);
						}
					}
				}
			}
		}
		if (radioButton5.Checked && ModesZ > 0 && Points > 0) {
			for (b=0; b<ModesZ; b++) {
				if (listBox1.SelectedItems.Contains(listBox1.Items[0]) || listBox1.SelectedItems.Contains(listBox1.Items[b+1])) {
					pictureBox1.Color(b);
					if (Normal > 0) {
						j=Normal-1;
					} else {
						j=0;
						MinStiffness=1e100;
						for (i=0; i<Points; i++) {
							if (Math.Abs(KZ[b,i]) < MinStiffness) {
								j=i;
								MinStiffness=Math.Abs(KZ[b,i]);
							}
						}
					}
					for (i=0;i<Points;i++) {
						TPosX=-10+20*((X[Sort[i]]-XMin)/(XMax-XMin));
						TPosY= 10-20*((Y[Sort[i]]-YMin)/(YMax-YMin));
						TPosZ= 10*Math.Cos(Time)*(KZ[b,j]/KZ[b,Sort[i]]);
						device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
				       	device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));

						verts[1].X=verts[0].X;
						verts[1].Y=verts[0].Y;
						verts[1].Z=verts[0].Z;
						verts[0].X=(float)TPosX;
						verts[0].Y=(float)TPosY;
						verts[0].Z=(float)TPosZ;
						if (i > 0 && verts[0].Y == verts[1].Y) {
							DrawLineXDir(device,verts);
						}
						device.Transform.World = Matrix.Translation((float)TPosX,(float)TPosY,(float)TPosZ) * device.Transform.World;
						Sphere.DrawSubset(0);
						if (Sort[i] == j) {
							pictureBox1.Color(255,255,0,0);

							device.RenderState.FillMode = FillMode.WireFrame;
							Sphere2.DrawSubset(0);
							device.RenderState.FillMode = FillMode.Solid;
							pictureBox1.Color(b);
						}
					}
				}
			}
		}
		Sphere.Dispose();
		Sphere2.Dispose();

		pictureBox1.Color(255,0,0,0);
		device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
       	device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));
		// The axis title sits 14 units in front of the grid and is centred using the text mesh
		// size that ComputeMeshBounds returns.
		device.Transform.World = Matrix.Translation(0f,0f,-14.0f) * device.Transform.World;
		device.Transform.World = Matrix.RotationX((float)(90.0*Math.PI/180.0)) * device.Transform.World;
		if (MetricUnits == 1) {
			OutStr = "Distance (mm)";
		} else {
			OutStr = "Distance (in)";
		}
		mg = new Microsoft.DirectX.Direct3D.GlyphMetricsFloat[OutStr.Length];
		Microsoft.DirectX.Direct3D.Mesh FrontText =Microsoft.DirectX.Direct3D.Mesh.TextFromFont(device,stdFont,OutStr,0.1f,0.1f,out mg); 
		pictureBox1.ComputeMeshBounds(mg,out TextWidth,out TextHeight);//Get Mesh Dimensions
		device.Transform.World = Matrix.Translation(-TextWidth*0.5f,TextHeight*0.5f,0f) * device.Transform.World;
		FrontText.DrawSubset(0);
		FrontText.Dispose();
		// Tick labels are drawn only while not animating. Eleven labels step by a tenth of
		// XMin..XMax, and each moves 2 units to match the grid lines. The 1.2 scaling is undone
		// after each draw so it does not build up.
		if (checkBox1.Checked == false) {
			device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
				device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));
			device.Transform.World = Matrix.Translation(-10.0f,0f,-10.5f) * device.Transform.World;
			device.Transform.World = Matrix.RotationX((float)(90.0*Math.PI/180.0)) * device.Transform.World;
			device.Transform.World = Matrix.RotationZ((float)(90.0*Math.PI/180.0)) * device.Transform.World;
			for (i=0;i<=10;i++) {
				if (MetricUnits == 1) {
					// Example: XMin = 0.1 m, XMax = 0.5 m and i = 3 give 0.22 m, printed as
					// 220.000.
					OutStr=string.Format("{0:F3}",1000.0*(XMin+i*0.1*(XMax-XMin)));
				} else {
					OutStr=string.Format("{0:F3}",39.37007874015748*(XMin+i*0.1*(XMax-XMin)));
				}
				mg = new Microsoft.DirectX.Direct3D.GlyphMetricsFloat[OutStr.Length];
				FrontText =Microsoft.DirectX.Direct3D.Mesh.TextFromFont(device,stdFont,OutStr,0.1f,0.1f,out mg); 
				pictureBox1.ComputeMeshBounds(mg,out TextWidth,out TextHeight);//Get Mesh Dimensions
				device.Transform.World = Matrix.Translation(-TextWidth,-TextHeight*0.5f,0f) * device.Transform.World;
				device.Transform.World = Matrix.Scaling(1.20f,1.0f,1.0f) * device.Transform.World;
				FrontText.DrawSubset(0);
				device.Transform.World = Matrix.Scaling(1/1.2f,1.0f,1.0f) * device.Transform.World;
				device.Transform.World = Matrix.Translation(TextWidth,TextHeight*0.5f,0f) * device.Transform.World;
				device.Transform.World = Matrix.Translation(0f,-2.0f,0f) * device.Transform.World;
				FrontText.Dispose();
			}
		}

		device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
				device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));
		device.Transform.World = Matrix.Translation(-13.5f,0f,0f) * device.Transform.World;
		device.Transform.World = Matrix.RotationX((float)(90.0*Math.PI/180.0)) * device.Transform.World;
		device.Transform.World = Matrix.RotationZ((float)(90.0*Math.PI/180.0)) * device.Transform.World;
		OutStr="Flexibility (Normalized)";
		mg = new Microsoft.DirectX.Direct3D.GlyphMetricsFloat[OutStr.Length];
		FrontText =Microsoft.DirectX.Direct3D.Mesh.TextFromFont(device,stdFont,OutStr,0.1f,0.1f,out mg); 
		pictureBox1.ComputeMeshBounds(mg,out TextWidth,out TextHeight);//Get Mesh Dimensions
		device.Transform.World = Matrix.Translation(-TextWidth*0.5f,TextHeight*0.5f,0f) * device.Transform.World;
		FrontText.DrawSubset(0);
		FrontText.Dispose();
		if (checkBox1.Checked == false) {
			device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
				device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));
			device.Transform.World = Matrix.Translation(-10.5f,0f,-10.0f) * device.Transform.World;
			device.Transform.World = Matrix.RotationX((float)(90.0*Math.PI/180.0)) * device.Transform.World;
			for (i=0;i<=10;i++) {
				// ZMin..ZMax is a fixed -1..1, matching the normalized height, where 1.00 lies at
				// +10 units and the middle label reads 0.00.
				OutStr=string.Format("{0:F2}",ZMin+i*0.1*(ZMax-ZMin));
				mg = new Microsoft.DirectX.Direct3D.GlyphMetricsFloat[OutStr.Length];
				FrontText =Microsoft.DirectX.Direct3D.Mesh.TextFromFont(device,stdFont,OutStr,0.1f,0.1f,out mg); 
				pictureBox1.ComputeMeshBounds(mg,out TextWidth,out TextHeight);//Get Mesh Dimensions
				device.Transform.World = Matrix.Translation(-TextWidth,-TextHeight*0.5f,0f) * device.Transform.World;
				device.Transform.World = Matrix.Scaling(1.0f,1.25f,1.0f) * device.Transform.World;
				FrontText.DrawSubset(0);
				device.Transform.World = Matrix.Scaling(1.0f,1/1.25f,1.0f) * device.Transform.World;
				device.Transform.World = Matrix.Translation(TextWidth,TextHeight*0.5f,0f) * device.Transform.World;
				device.Transform.World = Matrix.Translation(0f,2.0f,0f) * device.Transform.World;
				FrontText.Dispose();
			}
		}
		stdFont.Dispose();
	}
	//-----------------------------------------------------------------------
	public void DrawAllPoints(int ModeCount, Device device,double Horiz, double Vert,double[,] K) {
		// Draws the selected modes the same way Draw3D does, reading stiffness from KX. It adds
		// rods between points that share the same X. The bounds are recomputed with Draw3D's rules
		// so that the positions line up.
		int i,j=0,b;
		double XMin=0;
		double XMax=1;
		double YMin=-1;
		double YMax=0;
		double MaxY;
		double MinStiffness;
		double TPosX, TPosY, TPosZ;
		Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[] verts = new Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[2];
		Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[] ptX = new Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[2];
		Mesh Sphere = Mesh.Sphere(device,0.25f,6,6);
		Mesh Sphere2 = Mesh.Sphere(device,0.45f,6,6);

		j=0;

		if (Points > 0) {
			XMin=X[0];
			XMax=X[0];
			MaxY=Math.Abs(Y[0]);
			for (i=1;i<Points;i++) {
				if (X[i] < XMin) XMin=X[i];
				if (X[i] > XMax) XMax=X[i];
				if (Math.Abs(Y[i]) > MaxY) MaxY=Math.Abs(Y[i]);
			}
			if (XMin == XMax) XMax++;
			if (MaxY == 0) MaxY=1.0;
			YMin=-MaxY;
			YMax=MaxY;
		}
		for (b=0; b<ModeCount; b++) {
			if (listBox1.SelectedItems.Contains(listBox1.Items[0]) || listBox1.SelectedItems.Contains(listBox1.Items[b+1])) {
				pictureBox1.Color(b);
				if (Normal > 0) {
					j=Normal-1;
				} else {
					j=0;
					MinStiffness=1e100;
					for (i=0; i<Points; i++) {
						if (Math.Abs(KX[b,i]) < MinStiffness) {
							j=i;
							MinStiffness=Math.Abs(KX[b,i]);
						}
					}
				}
				for (i=0;i<Points;i++) {
					TPosX=-10+20*((X[Sort[i]]-XMin)/(XMax-XMin));
					TPosY= 10-20*((Y[Sort[i]]-YMin)/(YMax-YMin));
					TPosZ= 10*Math.Cos(Time)*(KX[b,j]/KX[b,Sort[i]]);

					device.Transform.World = Matrix.RotationZ((float)(-Horiz*360/4000*Math.PI/180.0));
			       	device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-(90+Vert*360/4000)*Math.PI/180.0));

					verts[1].X=verts[0].X;
					verts[1].Y=verts[0].Y;
					verts[1].Z=verts[0].Z;
					verts[0].X=(float)TPosX;
					verts[0].Y=(float)TPosY;
					verts[0].Z=(float)TPosZ;
					if (i>0 && verts[0].Y == verts[1].Y && ckXLines.Checked == true) {
						DrawLineXDir(device,verts);
					}
					// Searches forward in sort order for the first later point with exactly the
					// same X and joins it to this one. Setting n to Points ends the search, so
					// each point gets at most one such rod.
					if (i < Points-1) {
						for (int n=i+1; n < Points;n++) {
							if (X[Sort[n]] == X[Sort[i]] && ckYLines.Checked == true) {
								ptX[0].X = (float)(-10.0+20.0*((X[Sort[i]]-XMin)/(XMax-XMin)));
								ptX[0].Y = (float)(10.0-20.0*((Y[Sort[i]]-YMin)/(YMax-YMin)));
								// These values repeat the TPos formulas, so the rod ends coincide
								// with the sphere centres.
								ptX[0].Z = (float)(10.0*Math.Cos(Time)*(KX[b,j]/KX[b,Sort[i]]));
								ptX[1].X = (float)(-10.0+20.0*((X[Sort[n]]-XMin)/(XMax-XMin)));
								ptX[1].Y = (float)(10.0-20.0*((Y[Sort[n]]-YMin)/(YMax-YMin)));
								ptX[1].Z = (float)(10.0*Math.Cos(Time)*(KX[b,j]/KX[b,Sort[n]]));
								DrawLineYDir(device,ptX);
								n=Points;
							}
						}
					}
					device.Transform.World = Matrix.Translation((float)TPosX,(float)TPosY,(float)TPosZ) * device.Transform.World;
					Sphere.DrawSubset(0);
					if (Sort[i] == j) {
						pictureBox1.Color(255,255,0,0);
						device.RenderState.FillMode = FillMode.WireFrame;
						Sphere2.DrawSubset(0);
						device.RenderState.FillMode = FillMode.Solid;
						pictureBox1.Color(b);
					}
				}
			}
		}

		Sphere.Dispose();
		Sphere2.Dispose();
	}
	//-----------------------------------------------------------------------
	public void DrawLineXDir(Device device, Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[] OrigPts) {
		// Mesh.Cylinder lies along Z and is centred at the origin. The rod is moved to the
		// midpoint and turned about Y by atan2(dx, dz). Example: dx = 2 and dz = 2 give 45 degrees
		// and a length of 2.83. Tilt in Y is not applied, since both points share a row. World is
		// saved here and restored afterwards, so the caller's transform survives.
		double Len,Angle;
		Matrix Mat1=new Matrix();

		Mat1=device.Transform.World;

		Len = Math.Sqrt((OrigPts[0].X-OrigPts[1].X)*(OrigPts[0].X-OrigPts[1].X)+(OrigPts[0].Y-OrigPts[1].Y)*(OrigPts[0].Y-OrigPts[1].Y)+(OrigPts[0].Z-OrigPts[1].Z)*(OrigPts[0].Z-OrigPts[1].Z));
		if (OrigPts[1].Z - OrigPts[0].Z == 0) {
			Angle = Math.PI/2;
		} else {
			Angle = Math.Atan2(OrigPts[1].X - OrigPts[0].X,OrigPts[1].Z - OrigPts[0].Z);
		}
		//Draw the line
		Mesh Cylinder = Mesh.Cylinder(device,0.1f,0.1f,(float)Len,10,1); 
		device.Transform.World = Matrix.Translation((OrigPts[0].X+OrigPts[1].X)*0.5f,(OrigPts[0].Y+OrigPts[1].Y)*0.5f,(OrigPts[0].Z+OrigPts[1].Z)*0.5f) * device.Transform.World;
		device.Transform.World = Matrix.RotationY((float)(Angle)) * device.Transform.World; //Get Angle at end
		Cylinder.DrawSubset(0);
		device.Transform.World=Mat1;
		Cylinder.Dispose();
	}
	//-----------------------------------------------------------------------
	public void DrawLineYDir(Device device, Microsoft.DirectX.Direct3D.CustomVertex.TransformedColored[] OrigPts) {
		// Like DrawLineXDir, but it turns about X by -atan2(dy, dz), which aligns the rod in the
		// YZ plane. When dz is 0 the rod stands along Y. World is restored afterwards.
		double Len,Angle;
		Matrix Mat1=new Matrix();

		Mat1=device.Transform.World;

		Len = Math.Sqrt((OrigPts[0].X-OrigPts[1].X)*(OrigPts[0].X-OrigPts[1].X)+(OrigPts[0].Y-OrigPts[1].Y)*(OrigPts[0].Y-OrigPts[1].Y)+(OrigPts[0].Z-OrigPts[1].Z)*(OrigPts[0].Z-OrigPts[1].Z));
		if (OrigPts[1].Z - OrigPts[0].Z == 0) {
			Angle = Math.PI/2;
		} else {
			Angle = Math.Atan2(OrigPts[1].Y - OrigPts[0].Y,OrigPts[1].Z - OrigPts[0].Z);
		}
		//Draw the line
		Mesh Cylinder = Mesh.Cylinder(device,0.1f,0.1f,(float)Len,10,1); 
		device.Transform.World = Matrix.Translation((OrigPts[0].X+OrigPts[1].X)*0.5f,(OrigPts[0].Y+OrigPts[1].Y)*0.5f,(OrigPts[0].Z+OrigPts[1].Z)*0.5f) * device.Transform.World;
		device.Transform.World = Matrix.RotationX((float)(-Angle)) * device.Transform.World; //Get Angle at end
		Cylinder.DrawSubset(0);
		device.Transform.World=Mat1;
		Cylinder.Dispose();
	}
	//-----------------------------------------------------------------------
	public int SortArrays() {
		// Reorders the indices in Sort with a bubble sort of Points passes: ascending Y, with ties
		// ordered by ascending X. Example: points (1,0), (0,1) and (0,0) give Sort = [2,0,1]. It
		// must run after X and Y are filled, because the drawing code relies on this order to find
		// rows. It returns -1 when there are no points.
		int i;
		bool IsTransferRequired;

		if (Points < 1) return -1;
		for (i=0;i<Points;i++) {
			Sort[i]=i;
		}
		for (int z=0;z<Points;z++) {
			for (i=0;i<Points-1;i++) {
				IsTransferRequired=false;
				if (Y[Sort[i]] > Y[Sort[i+1]]) IsTransferRequired=true;
				if (Y[Sort[i]] == Y[Sort[i+1]] && X[Sort[i]] > X[Sort[i+1]]) IsTransferRequired=true;
				if (IsTransferRequired == true) {
					int Temp=Sort[i];
					Sort[i]=Sort[i+1];
					Sort[i+1]=Temp;
				}
			}
		}
		return 0;
	}
	//-----------------------------------------------------------------------
	public int SetArrays(int MX, int MY, int MZ, int Pts) {
		// Returns -1 and changes nothing unless every mode count is 0..1000 and Pts is 1..1000. On
		// success it replaces all data with new zeroed arrays and sets a direction's arrays to
		// null when it has 0 modes. It also resets Normal to 1 and Sort to the identity, so
		// SortArrays is still needed once coordinates are filled.
		int i;

		if (MX > 1000 || MX < 0) return -1;
		if (MY > 1000 || MY < 0) return -1;
		if (MZ > 1000 || MZ < 0) return -1;
		if (Pts > 1000 | Pts < 1) return -1;

		ModesX=MX;
		ModesY=MY;
		ModesZ=MZ;
		Points=Pts;
		Normal=1;
		if (MX == 0) {
			KX=null;
			ImagX=null;
			FreqX=null;
			DX=null;
		} else {
			KX=new double[ModesX,Points];
			ImagX=new double[ModesX,Points];
			FreqX=new double[ModesX];
			DX=new double[ModesX,Points];
		}
		if (MY == 0) {
			KY=null;
			ImagY=null;
			FreqY=null;
			DY=null;
		} else {
			KY=new double[ModesY,Points];
			ImagY=new double[ModesY,Points];
			FreqY=new double[ModesY];
			DY=new double[ModesY,Points];
		}
		if (MZ == 0) {
			KZ=null;
			ImagZ=null;
			FreqZ=null;
			DZ=null;
		} else {
			KZ=new double[ModesZ,Points];
			ImagZ=new double[ModesZ,Points];
			FreqZ=new double[ModesZ];
			DZ=new double[ModesZ,Points];
		}
		X=new double[Points];
		Y=new double[Points];
		Z=new double[Points];
		Sort=new int[Points];
		for (i=0; i<Points; i++) {
			Sort[i]=i;
		}
		return 0;
	}
	//-----------------------------------------------------------------------
	private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
		// Keeps the reference label in step with the first selected mode and redraws.
		WriteTolbNormal();
		pictureBox1.Invalidate();
	}
	/// <summary>
	/// At 0.1 rad per 50 ms tick, one full cosine cycle takes about 63 ticks, or roughly 3.1 s.
	/// </summary>
	private void timer1_Tick(object sender, System.EventArgs e) {
		if (checkBox1.Checked == true) {
			Time+=0.1;
		} else {
			Time=0;
		}
		pictureBox1.Invalidate();
	}
	/// <summary>
	/// Changing direction rebuilds the list and selects "All Modes".
	/// </summary>
	private void radioButton_Click(object sender, System.EventArgs e) {
		UpdateScreen(0);
	}
	private void checkBox1_Click(object sender, System.EventArgs e) {
		// Restarting at phase 0 makes the animation begin at full amplitude.
		Time=0;
		pictureBox1.Invalidate();
	}
	//-----------------------------------------------------------------------
	private void bnPlus_Click(object sender, System.EventArgs e) {
		// Both buttons share this handler. The value wraps, so minus from 0 goes to Points and
		// plus from Points returns to 0 (automatic), cycling 0, 1, ..., Points, 0.
		if (sender == bnPlus) Normal++;
		if (sender == bnMinus) Normal--;
		if (Normal < 0) Normal = Points;
		if (Normal > Points) Normal = 0;
		UpdateScreen(listBox1.SelectedIndex);
		pictureBox1.Invalidate();
	}

	private void bnExport_Click(object sender, System.EventArgs e)
	{
		System.Text.StringBuilder Text = new System.Text.StringBuilder();

		// Row 0 is "All Modes"; the mode rows follow it.
		if (listBox1.Items.Count < 2) {
			MessageBox.Show("There is no Modal Data", "Modal Data Export");
			return;
		}
		Clipboard.Clear();
		// Each mode row is copied with its tab characters, followed by the static-stiffness line.
		for (int i=1; i<listBox1.Items.Count; i++) Text.AppendLine(listBox1.Items[i].ToString());
		Text.AppendLine(lbStaticStiffness.Text);
		Clipboard.SetText(Text.ToString());
		MessageBox.Show("Modal Data Copied to the Clipboard", "Modal Data Export");
	}
}
}
