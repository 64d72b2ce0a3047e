/*
 * A WinForms user control that holds plot panes and a fixed pool of series, with tabbed side
 * panels of controls for the legend, ranges, cursors, signal properties, FFT, transfer
 * measurement, modal fitting and stability-lobe cutting conditions. The constructor first sets the
 * pane index and axis-link flag, then fills S with MaxPlotSeries objects, and only then calls
 * InitializeComponent, so S already holds MAXSERIES non-null entries while the controls are being
 * built. Public fields keep the cutting, lobe, uncertainty and modal-range values as plain numbers
 * that other code can read or set directly. Public events let a host respond to FFT, modal,
 * stability, series-enable, plot-change and pane-change notifications. Dispose releases the
 * designer component container before handing off to the base control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IxmeLia;

namespace IxmeLia
{
	/// <summary>
	/// Main plot control.
	/// Up to 300 overlaid traces
	/// </summary>
	public partial class IxmeLiaPlot : System.Windows.Forms.UserControl
	{
		public int TTD;
		/// <summary>
		/// Starts at 0 in the constructor. The field can be assigned directly, and nothing in this
		/// class raises ActivePaneChanged when it changes.
		/// </summary>
		public int ActivePane;
		
		/// <summary>
		/// Public backing field for LinkXAxes. Writing to it directly skips the setter, so
		/// ckLinkAxes is not updated to match.
		/// </summary>
		public int linkXAxes;
		/// <summary>
		/// Any nonzero value counts as linked and zero counts as unlinked, so 1 and 5 both check
		/// ckLinkAxes and only 0 clears it.
		/// </summary>
		public int LinkXAxes
		{ set
			{ 
				// The field is stored before the try block, so the value is kept even when
				// updating the checkbox throws.
				linkXAxes = value;
				// The constructor sets LinkXAxes = 0 before InitializeComponent, while ckLinkAxes
				// is still null. The resulting NullReferenceException is caught here, and
				// linkXAxes stays 0.
				try
				{
					if(linkXAxes==0)
					{ ckLinkAxes.Checked = false;       }
					else
					{ ckLinkAxes.Checked = true; }	
				}
				catch { };

			}
			// Returns the stored int rather than reading ckLinkAxes.Checked, so it matches the
			// checkbox only when the value came in through the setter.
			get {return linkXAxes;}
		}
		public IxmeLiaPlotPane [] G;
		/// <summary>
		/// Filled in the constructor with MAXSERIES separate MaxPlotSeries instances, so indexes 0
		/// through MAXSERIES-1 are never null after construction.
		/// </summary>
		public MaxPlotSeries [] S;
		/// <summary>
		/// Declared as an ordinary field, not a const, but used as the array length only once, in
		/// the constructor. Changing it afterwards does not resize S, and loops bounded by the new
		/// value could index past the end.
		/// </summary>
		public int MAXSERIES=300;
		public int HoverFocus = 1;

		/// <summary>
		/// The constructor does not allocate this array, so it stays null until some other code
		/// assigns it.
		/// </summary>
		public ModeShape [] Modes;

		//tabs
		public System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Designer-held controls are null until assigned, and the constructor reaches that point
		/// only at InitializeComponent. Any code that touches them earlier, such as the LinkXAxes
		/// setter, finds null.
		/// </summary>
		public System.Windows.Forms.Splitter splitter1;
		public System.Windows.Forms.TabPage tabMain;
		public System.Windows.Forms.TabPage tabLegend;
		public System.Windows.Forms.TabPage tabRange;
		public System.Windows.Forms.TabPage tabCursors;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lbRangeY2Min;
		private System.Windows.Forms.Label lbRangeY2Max;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lbRangeY;
		private System.Windows.Forms.Label lbRangeY2;
		public System.Windows.Forms.Button bnGetRange;
		public System.Windows.Forms.Button bnSetRange;
		private System.Windows.Forms.TextBox tbXRangeMax;
		private System.Windows.Forms.TextBox tbXRangeMin;
		private System.Windows.Forms.TextBox tbXRangeDivs;
		private System.Windows.Forms.TextBox tbYRangeMax;
		private System.Windows.Forms.TextBox tbYRangeMin;
		private System.Windows.Forms.TextBox tbYRangeDivs;
		private System.Windows.Forms.TextBox tbYRRangeMax;
		private System.Windows.Forms.TextBox tbYRRangeMin;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lbCursorXUnits;
		private System.Windows.Forms.Label lbCursorYUnits;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.TabPage tabSigProp;
		public System.Windows.Forms.TabPage tabHarmonic;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		
		private System.Windows.Forms.ComboBox cbCursorSeries;
		private System.Windows.Forms.TextBox tbCursorY;
		private System.Windows.Forms.TextBox tbCursorX;
		private System.Windows.Forms.Button bnCursorRR;
		private System.Windows.Forms.Button bnCursorR;
		private System.Windows.Forms.Button bnCursorLL;
		private System.Windows.Forms.Button bnCursorL;
		private System.Windows.Forms.Button bnCursorMin;
		private System.Windows.Forms.Button bnCursorMax;
		private System.Windows.Forms.ComboBox cbSigPropSeries;
		private System.Windows.Forms.TextBox tbSigPTP;
		private System.Windows.Forms.TextBox tbSigRMS;
		private System.Windows.Forms.TextBox tbSigAvg;
		private System.Windows.Forms.TextBox tbSigMin;
		private System.Windows.Forms.TextBox tbSigMax;
		public System.Windows.Forms.Button bnMain2;
		public System.Windows.Forms.Button bnMain1;
		public System.Windows.Forms.Button bnMain4;
		public System.Windows.Forms.Button bnMain3;
		public System.Windows.Forms.Button bnMain5;
		public System.Windows.Forms.Button bnMain6;
		public System.Windows.Forms.Label lbMain1;
		private System.Windows.Forms.Button bnFilter;
		private System.Windows.Forms.TextBox tbFilterWidth;
		private System.Windows.Forms.TextBox tbFilterSpeed;
		public System.Windows.Forms.TabPage tabFFT;
		public System.Windows.Forms.CheckBox checkBoxLegend1;
		public System.Windows.Forms.CheckBox checkBoxLegend2;
		private System.Windows.Forms.ListBox lbLegend;
		public System.Windows.Forms.TabPage tabTxfMeas;
		public System.Windows.Forms.Label lbTxfHits;
		public System.Windows.Forms.RadioButton rbTxfCoherence;
		public System.Windows.Forms.RadioButton rbTxfFreqResp;
		public System.Windows.Forms.RadioButton rbTxfAutoSpectrum;
		public System.Windows.Forms.RadioButton rbTxfFreqSpectrum;
		public System.Windows.Forms.CheckBox ckTxfShowAll;
		public System.Windows.Forms.Label lbTxfLabel;
		public System.Windows.Forms.Label lbTxfTitle;
		public System.Windows.Forms.Button bnTxfReject;
		public System.Windows.Forms.Button bnTxfOK;
		public System.Windows.Forms.TabPage tabTxfPractice;
		public System.Windows.Forms.Button bnTxfAutoOK;
		public System.Windows.Forms.Label lbTxfAutoLabel;
		public System.Windows.Forms.Label lbTxfAutoTitle;
		public System.Windows.Forms.RadioButton rbTxfAutoPSD;
		public System.Windows.Forms.RadioButton rbTxfAutoTime;
		public System.Windows.Forms.Button bnMain8;
		public System.Windows.Forms.Button bnMain7;
		public System.Windows.Forms.Button bnTxfCancel;
		public System.Windows.Forms.Button bnCursorNext;
		public System.Windows.Forms.Button bnCursorPrev;
		public System.Windows.Forms.Button bnMain9;
		/// <summary>
		/// May be null. Dispose checks for that before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ContextMenuStrip GraphMenu;
		private System.Windows.Forms.ToolStripMenuItem menuZoomExtents;
		private System.Windows.Forms.ToolStripMenuItem menuZoomPrevious;
		private System.Windows.Forms.ToolStripMenuItem menuToggleGrid;
		public System.Windows.Forms.Button bnRangeFix;
		public System.Windows.Forms.Button bnTxfPractice;
		public System.Windows.Forms.Button bnFftLonger;
		public System.Windows.Forms.Button bnFftShorter;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox cbFftLink;
		public System.Windows.Forms.Label lbCursorHarmonics;
		public System.Windows.Forms.TextBox tbCursorHarmonics;
		private System.Windows.Forms.Label lbLegendPlot;
		private System.Windows.Forms.Label lbCursorPlot;
		private System.Windows.Forms.Label lbRangePlot;
		private System.Windows.Forms.Label lbRangeX;
		private System.Windows.Forms.Label lbSigPropPlot;
		private System.Windows.Forms.Label lbFftPlot;
		public System.Windows.Forms.TabPage tabModal;
		private System.Windows.Forms.Label lbModalPlot;
		public System.Windows.Forms.ListBox lbModes;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label lbModalHeaderFreq;
		public System.Windows.Forms.Button bnModalEdit;
		public System.Windows.Forms.Button bnModalDelete;
		public System.Windows.Forms.Button bnModalAdd;
		private System.Windows.Forms.Label lbModalCount;
		public System.Windows.Forms.TabPage tabStabilityDOC;
		public System.Windows.Forms.ToolTip toolTipCursor;
		private System.Windows.Forms.CheckBox cbMouseBalloon;
		public System.Windows.Forms.CheckBox cbFftShow;
		private System.Windows.Forms.Label lbCursorYUnits3;
		private System.Windows.Forms.TextBox tbCursorY3;
		private System.Windows.Forms.Label lbCursorYUnits2;
		private System.Windows.Forms.TextBox tbCursorY2;
		public System.Windows.Forms.Label lbTxfAutoAccel;
		public System.Windows.Forms.Label lbTxfAutoHammer;
		public System.Windows.Forms.Label lbTxfAutoHammer2;
		public System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label lbTxfAutoAccel2;
		public System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ComboBox cbFftSize;
		
		private System.Windows.Forms.RadioButton rbSigPropAll;
		private System.Windows.Forms.RadioButton rbSigPropFFT;
		private System.Windows.Forms.RadioButton rbSigPropWin;
		private System.Windows.Forms.Label label15;
	
		
		public System.Windows.Forms.CheckBox cbYRangeLog;
		public System.Windows.Forms.CheckBox cbXRangeLog;
		private MM.ButtonAutoRepeat bnRangeLeft;
		private MM.ButtonAutoRepeat bnRangeDown;
		private MM.ButtonAutoRepeat bnRangeUp;
		private MM.ButtonAutoRepeat bnRangeRight;
		public System.Windows.Forms.Label lbTxfAutoHits;
		public System.Windows.Forms.Label label17;
		/// <summary>
		/// Each event is null until a handler is attached, so any code that raises one has to check
		/// for null first or it will throw.
		/// </summary>
		public event FFTMovedHandler FFTMoved;
		public event FFTLengthHandler FFTLengthChanged;
		public event EventHandler ModalUpdate;
		public event System.Windows.Forms.KeyEventHandler FunctionKey;
		public event EventHandler StabilityUpdate;
		public event EventHandler SeriesEnableUpdate;
		public event EventHandler PlotChangedUpdate;
		public event EventHandler ActivePaneChanged;
		public System.Windows.Forms.CheckBox cbLobeSweepDirs;
		public System.Windows.Forms.CheckBox cbLobeSweepWidths;
		private System.Windows.Forms.TextBox tbLobeWidthSteps;
		private System.Windows.Forms.TextBox tbLobeDirSteps;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.TrackBar trackLobeWidthOfCut;
		public System.Windows.Forms.Label lbLobeWidthOfCutUnits;
		private System.Windows.Forms.Label lbModalStatic;
		public System.Windows.Forms.Label lbCutDirection;
		private System.Windows.Forms.Label lbLobeWidthSteps;
		private System.Windows.Forms.Label lbLobeDirSteps;
		private System.Windows.Forms.TrackBar trackLobeMillingDir;
		private System.Windows.Forms.Button bnHideTraces;
		private System.Windows.Forms.Button bnShowTraces;
		public System.Windows.Forms.TextBox tbAskBlueSwarf;
		public System.Windows.Forms.Button bnAskBlueSwarf;
		public System.Windows.Forms.Button bnMain10;
		private System.Windows.Forms.TextBox tbLobeWidthOfCut;
		public System.Windows.Forms.TextBox tbLobeDepthOfCut;
		public System.Windows.Forms.Label lbLobeDepthOfCutUnits;
		private System.Windows.Forms.TextBox tbLobeCurDepth;
		public System.Windows.Forms.Label lbLobeCurDepthUnits;
		private System.Windows.Forms.TextBox tbLobeCurWidth;
		public System.Windows.Forms.Label lbLobeCurWidthUnits;
		private System.Windows.Forms.TextBox tbLobeCurSpeed;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.Button bnLobeCC;
		/// <summary>
		/// UncertainWidth has no initializer, so it starts at 0.0, while the other two start at the
		/// values shown.
		/// </summary>
		public double UncertainSpeed=0.01,UncertainWidth,UncertainDepth=0.2;
		public System.Windows.Forms.TextBox tbLobeSpindleSpeed;
		private System.Windows.Forms.Label label25;
		public System.Windows.Forms.RadioButton rbModalMag;
		public System.Windows.Forms.RadioButton rbModalReal;
		public System.Windows.Forms.Button bnDefaultStyles;
		public System.Windows.Forms.Button bnSaveStyles;
		public System.Windows.Forms.Button bnModalAutoFit;
		/// <summary>
		/// With no initializer, ModalFreqMin starts at 0, which gives a default span from 0 to
		/// 10000 together with ModalFreqMax.
		/// </summary>
		public double ModalFreqMin;
		public double ModalFreqMax = 10000;
		private System.Windows.Forms.Label label34;
		public System.Windows.Forms.ComboBox cbLobeType;
		private System.Windows.Forms.Label lbModalHeaderStiffness;
		private System.Windows.Forms.Label lbModalQuality;
		private System.Windows.Forms.TextBox tbLobeCurFeedrate;
		public System.Windows.Forms.Label lbLobeCurFeedrateUnits;
		public System.Windows.Forms.TextBox tbLobeFeedrate;
		public System.Windows.Forms.Label lbLobeFeedrateUnits;
		public System.Windows.Forms.Button bnModalReFit;
		public System.Windows.Forms.Button bnModalDeleteAll;
		/// <summary>
		/// Like the lobe fields below, these are plain fields with no link to the lobe text boxes
		/// or track bars in this code. Until something assigns them, the bools are false and the
		/// numbers are 0.
		/// </summary>
		public bool LobeSweepDirs,LobeSweepWidths;
		public int LobeSweepDirCount,LobeSweepWidthCount,LobeSpindleSpeed;
		public double LobeWidthOfCut,LobeDepthOfCut,LobeChipload,LobeMillingDir;
		public int LobeCutType;
		public double LobeCurDepth,LobeCurWidth,LobeCurChipload;
		public int LobeCurSpeed;
		private System.Windows.Forms.Label lbModalHeaderMass;
		private System.Windows.Forms.Label lbModalHeaderDamping;
		public System.Windows.Forms.Button bnRangeAuto;
		private System.Windows.Forms.Label lbModalHeaderPeak;
		private System.Windows.Forms.Label lbCursorXUnits2;
		private System.Windows.Forms.TextBox tbCursorX2;
		private System.Windows.Forms.Label lbCursorXUnits3;
		private System.Windows.Forms.TextBox tbCursorX3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		
		
		public System.Windows.Forms.CheckBox ckShowAllModes;
		private System.Windows.Forms.ComboBox cbLobeFeedrateUnits;
		private System.Windows.Forms.ComboBox cbLobeWidthUnits;
		private System.Windows.Forms.ComboBox cbLobeDepthUnits;
		private System.Windows.Forms.ComboBox cbLobeCurFeedrateUnits;
		private System.Windows.Forms.ComboBox cbLobeCurWidthUnits;
		private System.Windows.Forms.ComboBox cbLobeCurDepthUnits;
		public System.Windows.Forms.Label lbCutType;
		public System.Windows.Forms.ComboBox cbCutType;
		public System.Windows.Forms.CheckBox ckShowCCPlot;
		private System.Windows.Forms.ComboBox cbLobeSpeedUnits;
		private System.Windows.Forms.ComboBox cbLobeCurSpeedUnits;
		private System.Windows.Forms.CheckBox ckLinkAxes;
		private System.Windows.Forms.TextBox tbLobeMillingDir;
		public System.Windows.Forms.Label lbCutDirectionUnits;
		public System.Windows.Forms.Button bnCuttingParameters;
		private System.Windows.Forms.Panel pnCuttingParameters;
		public System.Windows.Forms.Button bnCurrentConditions;
		private System.Windows.Forms.Panel pnCurrentConditions;
		public System.Windows.Forms.Label label24;
		/// <summary>
		/// Both start at 1 instead of the default 0, so code that reads them before any assignment
		/// gets 1 rather than 0.
		/// </summary>
		public double LobeToolDiameter=1,LobeToolFlutes=1;
		public string LobeMaterialName ="";
		public System.Windows.Forms.ComboBox cbLobeMaterial;
		public int MetricUnits=1;

		public System.Windows.Forms.RadioButton rbTxfTimeDomain;
		public string WidthLabel="";
		public string DepthLabel="";

		/// <summary>
		/// The order matters here. The scalar state is set first, then the series pool is built,
		/// then the controls are created, and the background is applied last, once
		/// InitializeComponent has assigned the controls.
		/// </summary>
		public IxmeLiaPlot()
		{
			ActivePane = 0;
			// Goes through the property setter, not the field. Because the controls do not exist
			// yet, the checkbox update throws inside the setter and is swallowed there, leaving
			// linkXAxes at 0.
			LinkXAxes = 0;
			// Allocating the array only creates MAXSERIES null slots, which is why the loop below
			// has to create each series.
			S = new MaxPlotSeries[MAXSERIES];
			for (int i=0; i < MAXSERIES; i++)
				S[i] = new MaxPlotSeries();

			// Runs after S is filled, so anything that happens during control setup can already
			// index S.
			InitializeComponent();
			
			// Called with LightGoldenrodYellow after InitializeComponent, so the starting
			// background is applied once every designer field has been assigned.
			SetBackgroundColor(Color.LightGoldenrodYellow);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose, when disposing is true, and
			// only if the designer created one. On the finalizer path, managed components are left
			// alone.
			if (disposing && components != null) components.Dispose();
			// Called on every path, after the container, so the base control always gets to
			// release its own handle and resources.
			base.Dispose( disposing );
		}
	}
}
