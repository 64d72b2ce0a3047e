namespace IxmeLia
{
    partial class IxmeLiaPlot
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.tabLegend = new System.Windows.Forms.TabPage();
            this.tabRange = new System.Windows.Forms.TabPage();
            this.tabCursors = new System.Windows.Forms.TabPage();
            this.tabSigProp = new System.Windows.Forms.TabPage();
            this.tabHarmonic = new System.Windows.Forms.TabPage();
            this.tabFFT = new System.Windows.Forms.TabPage();
            this.tabTxfMeas = new System.Windows.Forms.TabPage();
            this.tabTxfPractice = new System.Windows.Forms.TabPage();
            this.tabModal = new System.Windows.Forms.TabPage();
            this.tabStabilityDOC = new System.Windows.Forms.TabPage();
            this.bnMain1 = new System.Windows.Forms.Button();
            this.bnMain2 = new System.Windows.Forms.Button();
            this.bnMain3 = new System.Windows.Forms.Button();
            this.bnMain4 = new System.Windows.Forms.Button();
            this.bnMain5 = new System.Windows.Forms.Button();
            this.bnMain6 = new System.Windows.Forms.Button();
            this.bnMain7 = new System.Windows.Forms.Button();
            this.bnMain8 = new System.Windows.Forms.Button();
            this.bnMain9 = new System.Windows.Forms.Button();
            this.bnMain10 = new System.Windows.Forms.Button();
            this.lbMain1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbLegendPlot = new System.Windows.Forms.Label();
            this.checkBoxLegend1 = new System.Windows.Forms.CheckBox();
            this.checkBoxLegend2 = new System.Windows.Forms.CheckBox();
            this.bnShowTraces = new System.Windows.Forms.Button();
            this.bnHideTraces = new System.Windows.Forms.Button();
            this.bnDefaultStyles = new System.Windows.Forms.Button();
            this.bnSaveStyles = new System.Windows.Forms.Button();
            this.lbLegend = new System.Windows.Forms.ListBox();
            this.lbRangePlot = new System.Windows.Forms.Label();
            this.lbRangeX = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbXRangeMax = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbXRangeMin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbXRangeDivs = new System.Windows.Forms.TextBox();
            this.cbXRangeLog = new System.Windows.Forms.CheckBox();
            this.lbRangeY = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbYRangeMax = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbYRangeMin = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbYRangeDivs = new System.Windows.Forms.TextBox();
            this.cbYRangeLog = new System.Windows.Forms.CheckBox();
            this.lbRangeY2 = new System.Windows.Forms.Label();
            this.lbRangeY2Max = new System.Windows.Forms.Label();
            this.tbYRRangeMax = new System.Windows.Forms.TextBox();
            this.lbRangeY2Min = new System.Windows.Forms.Label();
            this.tbYRRangeMin = new System.Windows.Forms.TextBox();
            this.bnGetRange = new System.Windows.Forms.Button();
            this.bnSetRange = new System.Windows.Forms.Button();
            this.bnRangeFix = new System.Windows.Forms.Button();
            this.bnRangeAuto = new System.Windows.Forms.Button();
            this.bnRangeLeft = new MM.ButtonAutoRepeat();
            this.bnRangeRight = new MM.ButtonAutoRepeat();
            this.bnRangeUp = new MM.ButtonAutoRepeat();
            this.bnRangeDown = new MM.ButtonAutoRepeat();
            this.ckLinkAxes = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbCursorPlot = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbCursorSeries = new System.Windows.Forms.ComboBox();
            this.bnCursorPrev = new System.Windows.Forms.Button();
            this.bnCursorNext = new System.Windows.Forms.Button();
            this.bnCursorLL = new System.Windows.Forms.Button();
            this.bnCursorL = new System.Windows.Forms.Button();
            this.bnCursorR = new System.Windows.Forms.Button();
            this.bnCursorRR = new System.Windows.Forms.Button();
            this.bnCursorMin = new System.Windows.Forms.Button();
            this.bnCursorMax = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.tbCursorX = new System.Windows.Forms.TextBox();
            this.lbCursorXUnits = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbCursorY = new System.Windows.Forms.TextBox();
            this.lbCursorYUnits = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.tbCursorX2 = new System.Windows.Forms.TextBox();
            this.lbCursorXUnits2 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbCursorY2 = new System.Windows.Forms.TextBox();
            this.lbCursorYUnits2 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbCursorX3 = new System.Windows.Forms.TextBox();
            this.lbCursorXUnits3 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tbCursorY3 = new System.Windows.Forms.TextBox();
            this.lbCursorYUnits3 = new System.Windows.Forms.Label();
            this.cbMouseBalloon = new System.Windows.Forms.CheckBox();
            this.lbSigPropPlot = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbSigPropSeries = new System.Windows.Forms.ComboBox();
            this.rbSigPropAll = new System.Windows.Forms.RadioButton();
            this.rbSigPropWin = new System.Windows.Forms.RadioButton();
            this.rbSigPropFFT = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.tbSigMax = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbSigMin = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbSigAvg = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbSigRMS = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbSigPTP = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbFilterSpeed = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tbFilterWidth = new System.Windows.Forms.TextBox();
            this.bnFilter = new System.Windows.Forms.Button();
            this.lbCursorHarmonics = new System.Windows.Forms.Label();
            this.tbCursorHarmonics = new System.Windows.Forms.TextBox();
            this.lbFftPlot = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbFftSize = new System.Windows.Forms.ComboBox();
            this.bnFftShorter = new System.Windows.Forms.Button();
            this.bnFftLonger = new System.Windows.Forms.Button();
            this.cbFftLink = new System.Windows.Forms.CheckBox();
            this.cbFftShow = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbTxfTitle = new System.Windows.Forms.Label();
            this.lbTxfLabel = new System.Windows.Forms.Label();
            this.lbTxfHits = new System.Windows.Forms.Label();
            this.rbTxfTimeDomain = new System.Windows.Forms.RadioButton();
            this.rbTxfFreqSpectrum = new System.Windows.Forms.RadioButton();
            this.rbTxfAutoSpectrum = new System.Windows.Forms.RadioButton();
            this.rbTxfFreqResp = new System.Windows.Forms.RadioButton();
            this.rbTxfCoherence = new System.Windows.Forms.RadioButton();
            this.ckTxfShowAll = new System.Windows.Forms.CheckBox();
            this.bnTxfOK = new System.Windows.Forms.Button();
            this.bnTxfReject = new System.Windows.Forms.Button();
            this.bnTxfCancel = new System.Windows.Forms.Button();
            this.lbTxfAutoTitle = new System.Windows.Forms.Label();
            this.lbTxfAutoLabel = new System.Windows.Forms.Label();
            this.lbTxfAutoHits = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbTxfAutoHammer = new System.Windows.Forms.Label();
            this.lbTxfAutoHammer2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbTxfAutoAccel = new System.Windows.Forms.Label();
            this.lbTxfAutoAccel2 = new System.Windows.Forms.Label();
            this.rbTxfAutoTime = new System.Windows.Forms.RadioButton();
            this.rbTxfAutoPSD = new System.Windows.Forms.RadioButton();
            this.bnTxfAutoOK = new System.Windows.Forms.Button();
            this.bnTxfPractice = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.lbModalPlot = new System.Windows.Forms.Label();
            this.lbModalCount = new System.Windows.Forms.Label();
            this.rbModalMag = new System.Windows.Forms.RadioButton();
            this.rbModalReal = new System.Windows.Forms.RadioButton();
            this.lbModalHeaderFreq = new System.Windows.Forms.Label();
            this.lbModalHeaderStiffness = new System.Windows.Forms.Label();
            this.lbModalHeaderDamping = new System.Windows.Forms.Label();
            this.lbModalHeaderMass = new System.Windows.Forms.Label();
            this.lbModalHeaderPeak = new System.Windows.Forms.Label();
            this.lbModes = new System.Windows.Forms.ListBox();
            this.bnModalAdd = new System.Windows.Forms.Button();
            this.bnModalEdit = new System.Windows.Forms.Button();
            this.bnModalDelete = new System.Windows.Forms.Button();
            this.bnModalDeleteAll = new System.Windows.Forms.Button();
            this.bnModalAutoFit = new System.Windows.Forms.Button();
            this.bnModalReFit = new System.Windows.Forms.Button();
            this.ckShowAllModes = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.lbModalQuality = new System.Windows.Forms.Label();
            this.lbModalStatic = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cbLobeType = new System.Windows.Forms.ComboBox();
            this.lbCutType = new System.Windows.Forms.Label();
            this.cbCutType = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbLobeMaterial = new System.Windows.Forms.ComboBox();
            this.bnCuttingParameters = new System.Windows.Forms.Button();
            this.pnCuttingParameters = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.tbLobeSpindleSpeed = new System.Windows.Forms.TextBox();
            this.cbLobeSpeedUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeDepthOfCutUnits = new System.Windows.Forms.Label();
            this.tbLobeDepthOfCut = new System.Windows.Forms.TextBox();
            this.cbLobeDepthUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeWidthOfCutUnits = new System.Windows.Forms.Label();
            this.tbLobeWidthOfCut = new System.Windows.Forms.TextBox();
            this.cbLobeWidthUnits = new System.Windows.Forms.ComboBox();
            this.trackLobeWidthOfCut = new System.Windows.Forms.TrackBar();
            this.cbLobeSweepWidths = new System.Windows.Forms.CheckBox();
            this.lbLobeWidthSteps = new System.Windows.Forms.Label();
            this.tbLobeWidthSteps = new System.Windows.Forms.TextBox();
            this.lbLobeFeedrateUnits = new System.Windows.Forms.Label();
            this.tbLobeFeedrate = new System.Windows.Forms.TextBox();
            this.cbLobeFeedrateUnits = new System.Windows.Forms.ComboBox();
            this.lbCutDirection = new System.Windows.Forms.Label();
            this.tbLobeMillingDir = new System.Windows.Forms.TextBox();
            this.lbCutDirectionUnits = new System.Windows.Forms.Label();
            this.trackLobeMillingDir = new System.Windows.Forms.TrackBar();
            this.cbLobeSweepDirs = new System.Windows.Forms.CheckBox();
            this.lbLobeDirSteps = new System.Windows.Forms.Label();
            this.tbLobeDirSteps = new System.Windows.Forms.TextBox();
            this.bnCurrentConditions = new System.Windows.Forms.Button();
            this.pnCurrentConditions = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.tbLobeCurSpeed = new System.Windows.Forms.TextBox();
            this.cbLobeCurSpeedUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeCurDepthUnits = new System.Windows.Forms.Label();
            this.tbLobeCurDepth = new System.Windows.Forms.TextBox();
            this.cbLobeCurDepthUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeCurWidthUnits = new System.Windows.Forms.Label();
            this.tbLobeCurWidth = new System.Windows.Forms.TextBox();
            this.cbLobeCurWidthUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeCurFeedrateUnits = new System.Windows.Forms.Label();
            this.tbLobeCurFeedrate = new System.Windows.Forms.TextBox();
            this.cbLobeCurFeedrateUnits = new System.Windows.Forms.ComboBox();
            this.ckShowCCPlot = new System.Windows.Forms.CheckBox();
            this.bnLobeCC = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.tbAskBlueSwarf = new System.Windows.Forms.TextBox();
            this.bnAskBlueSwarf = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.GraphMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuZoomExtents = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZoomPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToggleGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipCursor = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.GraphMenu.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabLegend.SuspendLayout();
            this.tabRange.SuspendLayout();
            this.tabCursors.SuspendLayout();
            this.tabSigProp.SuspendLayout();
            this.tabHarmonic.SuspendLayout();
            this.tabFFT.SuspendLayout();
            this.tabTxfMeas.SuspendLayout();
            this.tabTxfPractice.SuspendLayout();
            this.tabModal.SuspendLayout();
            this.tabStabilityDOC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeWidthOfCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeMillingDir)).BeginInit();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabControl1.Controls.Add(this.tabMain);
            this.tabControl1.Controls.Add(this.tabLegend);
            this.tabControl1.Controls.Add(this.tabRange);
            this.tabControl1.Controls.Add(this.tabCursors);
            this.tabControl1.Controls.Add(this.tabSigProp);
            this.tabControl1.Controls.Add(this.tabHarmonic);
            this.tabControl1.Controls.Add(this.tabFFT);
            this.tabControl1.Controls.Add(this.tabTxfMeas);
            this.tabControl1.Controls.Add(this.tabTxfPractice);
            this.tabControl1.Controls.Add(this.tabModal);
            this.tabControl1.Controls.Add(this.tabStabilityDOC);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(524, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.ItemSize = new System.Drawing.Size(90, 24);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.Size = new System.Drawing.Size(300, 600);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            //
            // tabMain
            //
            this.tabMain.AutoScroll = true;
            this.tabMain.Controls.Add(this.bnMain1);
            this.tabMain.Controls.Add(this.bnMain2);
            this.tabMain.Controls.Add(this.bnMain3);
            this.tabMain.Controls.Add(this.bnMain4);
            this.tabMain.Controls.Add(this.bnMain5);
            this.tabMain.Controls.Add(this.bnMain6);
            this.tabMain.Controls.Add(this.bnMain7);
            this.tabMain.Controls.Add(this.bnMain8);
            this.tabMain.Controls.Add(this.bnMain9);
            this.tabMain.Controls.Add(this.bnMain10);
            this.tabMain.Controls.Add(this.lbMain1);
            this.tabMain.Controls.Add(this.pictureBox1);
            this.tabMain.Location = new System.Drawing.Point(4, 4);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(244, 592);
            this.tabMain.TabIndex = 0;
            this.tabMain.Text = "Main";
            //
            // bnMain1
            //
            this.bnMain1.Location = new System.Drawing.Point(4, 4);
            this.bnMain1.Name = "bnMain1";
            this.bnMain1.Size = new System.Drawing.Size(116, 23);
            this.bnMain1.TabIndex = 0;
            this.bnMain1.Text = "";
            //
            // bnMain2
            //
            this.bnMain2.Location = new System.Drawing.Point(124, 4);
            this.bnMain2.Name = "bnMain2";
            this.bnMain2.Size = new System.Drawing.Size(116, 23);
            this.bnMain2.TabIndex = 1;
            this.bnMain2.Text = "";
            //
            // bnMain3
            //
            this.bnMain3.Location = new System.Drawing.Point(4, 31);
            this.bnMain3.Name = "bnMain3";
            this.bnMain3.Size = new System.Drawing.Size(116, 23);
            this.bnMain3.TabIndex = 0;
            this.bnMain3.Text = "";
            //
            // bnMain4
            //
            this.bnMain4.Location = new System.Drawing.Point(124, 31);
            this.bnMain4.Name = "bnMain4";
            this.bnMain4.Size = new System.Drawing.Size(116, 23);
            this.bnMain4.TabIndex = 1;
            this.bnMain4.Text = "";
            //
            // bnMain5
            //
            this.bnMain5.Location = new System.Drawing.Point(4, 58);
            this.bnMain5.Name = "bnMain5";
            this.bnMain5.Size = new System.Drawing.Size(116, 23);
            this.bnMain5.TabIndex = 0;
            this.bnMain5.Text = "";
            //
            // bnMain6
            //
            this.bnMain6.Location = new System.Drawing.Point(124, 58);
            this.bnMain6.Name = "bnMain6";
            this.bnMain6.Size = new System.Drawing.Size(116, 23);
            this.bnMain6.TabIndex = 1;
            this.bnMain6.Text = "";
            //
            // bnMain7
            //
            this.bnMain7.Location = new System.Drawing.Point(4, 85);
            this.bnMain7.Name = "bnMain7";
            this.bnMain7.Size = new System.Drawing.Size(116, 23);
            this.bnMain7.TabIndex = 0;
            this.bnMain7.Text = "";
            //
            // bnMain8
            //
            this.bnMain8.Location = new System.Drawing.Point(124, 85);
            this.bnMain8.Name = "bnMain8";
            this.bnMain8.Size = new System.Drawing.Size(116, 23);
            this.bnMain8.TabIndex = 1;
            this.bnMain8.Text = "";
            //
            // bnMain9
            //
            this.bnMain9.Location = new System.Drawing.Point(4, 112);
            this.bnMain9.Name = "bnMain9";
            this.bnMain9.Size = new System.Drawing.Size(116, 23);
            this.bnMain9.TabIndex = 0;
            this.bnMain9.Text = "";
            //
            // bnMain10
            //
            this.bnMain10.Location = new System.Drawing.Point(124, 112);
            this.bnMain10.Name = "bnMain10";
            this.bnMain10.Size = new System.Drawing.Size(116, 23);
            this.bnMain10.TabIndex = 1;
            this.bnMain10.Text = "";
            //
            // lbMain1
            //
            this.lbMain1.Location = new System.Drawing.Point(4, 139);
            this.lbMain1.Name = "lbMain1";
            this.lbMain1.Size = new System.Drawing.Size(236, 20);
            this.lbMain1.Text = "";
            //
            // pictureBox1
            //
            this.pictureBox1.Location = new System.Drawing.Point(4, 163);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(236, 120);
            //
            // tabLegend
            //
            this.tabLegend.AutoScroll = true;
            this.tabLegend.Controls.Add(this.lbLegendPlot);
            this.tabLegend.Controls.Add(this.checkBoxLegend1);
            this.tabLegend.Controls.Add(this.checkBoxLegend2);
            this.tabLegend.Controls.Add(this.bnShowTraces);
            this.tabLegend.Controls.Add(this.bnHideTraces);
            this.tabLegend.Controls.Add(this.bnDefaultStyles);
            this.tabLegend.Controls.Add(this.bnSaveStyles);
            this.tabLegend.Controls.Add(this.lbLegend);
            this.tabLegend.Location = new System.Drawing.Point(4, 4);
            this.tabLegend.Name = "tabLegend";
            this.tabLegend.Size = new System.Drawing.Size(244, 592);
            this.tabLegend.TabIndex = 1;
            this.tabLegend.Text = "Legend";
            //
            // lbLegendPlot
            //
            this.lbLegendPlot.Location = new System.Drawing.Point(4, 4);
            this.lbLegendPlot.Name = "lbLegendPlot";
            this.lbLegendPlot.Size = new System.Drawing.Size(236, 20);
            this.lbLegendPlot.Text = "Legend Plot";
            //
            // checkBoxLegend1
            //
            this.checkBoxLegend1.Location = new System.Drawing.Point(4, 28);
            this.checkBoxLegend1.Name = "checkBoxLegend1";
            this.checkBoxLegend1.Size = new System.Drawing.Size(116, 20);
            this.checkBoxLegend1.TabIndex = 0;
            this.checkBoxLegend1.Text = "Right Align";
            this.checkBoxLegend1.Click += new System.EventHandler(this.checkBoxLegend1_Click);
            //
            // checkBoxLegend2
            //
            this.checkBoxLegend2.Location = new System.Drawing.Point(124, 28);
            this.checkBoxLegend2.Name = "checkBoxLegend2";
            this.checkBoxLegend2.Size = new System.Drawing.Size(116, 20);
            this.checkBoxLegend2.TabIndex = 1;
            this.checkBoxLegend2.Text = "";
            //
            // bnShowTraces
            //
            this.bnShowTraces.Location = new System.Drawing.Point(4, 52);
            this.bnShowTraces.Name = "bnShowTraces";
            this.bnShowTraces.Size = new System.Drawing.Size(116, 23);
            this.bnShowTraces.TabIndex = 0;
            this.bnShowTraces.Text = "Show All";
            this.bnShowTraces.Click += new System.EventHandler(this.bnShowTraces_Click);
            //
            // bnHideTraces
            //
            this.bnHideTraces.Location = new System.Drawing.Point(124, 52);
            this.bnHideTraces.Name = "bnHideTraces";
            this.bnHideTraces.Size = new System.Drawing.Size(116, 23);
            this.bnHideTraces.TabIndex = 1;
            this.bnHideTraces.Text = "Hide All";
            this.bnHideTraces.Click += new System.EventHandler(this.bnHideTraces_Click);
            //
            // bnDefaultStyles
            //
            this.bnDefaultStyles.Location = new System.Drawing.Point(4, 79);
            this.bnDefaultStyles.Name = "bnDefaultStyles";
            this.bnDefaultStyles.Size = new System.Drawing.Size(116, 23);
            this.bnDefaultStyles.TabIndex = 0;
            this.bnDefaultStyles.Text = "Default Styles";
            //
            // bnSaveStyles
            //
            this.bnSaveStyles.Location = new System.Drawing.Point(124, 79);
            this.bnSaveStyles.Name = "bnSaveStyles";
            this.bnSaveStyles.Size = new System.Drawing.Size(116, 23);
            this.bnSaveStyles.TabIndex = 1;
            this.bnSaveStyles.Text = "Save Styles";
            //
            // lbLegend
            //
            this.lbLegend.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbLegend.IntegralHeight = false;
            this.lbLegend.Location = new System.Drawing.Point(4, 106);
            this.lbLegend.Name = "lbLegend";
            this.lbLegend.Size = new System.Drawing.Size(236, 380);
            this.lbLegend.TabIndex = 0;
            this.lbLegend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbLegend_MouseDown);
            this.lbLegend.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbLegend_DrawItem);
            this.lbLegend.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbLegend_MeasureItem);
            //
            // tabRange
            //
            this.tabRange.AutoScroll = true;
            this.tabRange.Controls.Add(this.lbRangePlot);
            this.tabRange.Controls.Add(this.lbRangeX);
            this.tabRange.Controls.Add(this.label1);
            this.tabRange.Controls.Add(this.tbXRangeMax);
            this.tabRange.Controls.Add(this.label2);
            this.tabRange.Controls.Add(this.tbXRangeMin);
            this.tabRange.Controls.Add(this.label3);
            this.tabRange.Controls.Add(this.tbXRangeDivs);
            this.tabRange.Controls.Add(this.cbXRangeLog);
            this.tabRange.Controls.Add(this.lbRangeY);
            this.tabRange.Controls.Add(this.label4);
            this.tabRange.Controls.Add(this.tbYRangeMax);
            this.tabRange.Controls.Add(this.label5);
            this.tabRange.Controls.Add(this.tbYRangeMin);
            this.tabRange.Controls.Add(this.label6);
            this.tabRange.Controls.Add(this.tbYRangeDivs);
            this.tabRange.Controls.Add(this.cbYRangeLog);
            this.tabRange.Controls.Add(this.lbRangeY2);
            this.tabRange.Controls.Add(this.lbRangeY2Max);
            this.tabRange.Controls.Add(this.tbYRRangeMax);
            this.tabRange.Controls.Add(this.lbRangeY2Min);
            this.tabRange.Controls.Add(this.tbYRRangeMin);
            this.tabRange.Controls.Add(this.bnGetRange);
            this.tabRange.Controls.Add(this.bnSetRange);
            this.tabRange.Controls.Add(this.bnRangeFix);
            this.tabRange.Controls.Add(this.bnRangeAuto);
            this.tabRange.Controls.Add(this.bnRangeLeft);
            this.tabRange.Controls.Add(this.bnRangeRight);
            this.tabRange.Controls.Add(this.bnRangeUp);
            this.tabRange.Controls.Add(this.bnRangeDown);
            this.tabRange.Controls.Add(this.ckLinkAxes);
            this.tabRange.Controls.Add(this.label7);
            this.tabRange.Location = new System.Drawing.Point(4, 4);
            this.tabRange.Name = "tabRange";
            this.tabRange.Size = new System.Drawing.Size(244, 592);
            this.tabRange.TabIndex = 2;
            this.tabRange.Text = "Range";
            //
            // lbRangePlot
            //
            this.lbRangePlot.Location = new System.Drawing.Point(4, 4);
            this.lbRangePlot.Name = "lbRangePlot";
            this.lbRangePlot.Size = new System.Drawing.Size(236, 20);
            this.lbRangePlot.Text = "Range Plot";
            //
            // lbRangeX
            //
            this.lbRangeX.Location = new System.Drawing.Point(4, 28);
            this.lbRangeX.Name = "lbRangeX";
            this.lbRangeX.Size = new System.Drawing.Size(236, 20);
            this.lbRangeX.Text = "X Axis";
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(4, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 20);
            this.label1.Text = "X Max";
            //
            // tbXRangeMax
            //
            this.tbXRangeMax.Location = new System.Drawing.Point(88, 52);
            this.tbXRangeMax.Name = "tbXRangeMax";
            this.tbXRangeMax.Size = new System.Drawing.Size(152, 20);
            this.tbXRangeMax.TabIndex = 1;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(4, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 20);
            this.label2.Text = "X Min";
            //
            // tbXRangeMin
            //
            this.tbXRangeMin.Location = new System.Drawing.Point(88, 76);
            this.tbXRangeMin.Name = "tbXRangeMin";
            this.tbXRangeMin.Size = new System.Drawing.Size(152, 20);
            this.tbXRangeMin.TabIndex = 1;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(4, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 20);
            this.label3.Text = "X Divs";
            //
            // tbXRangeDivs
            //
            this.tbXRangeDivs.Location = new System.Drawing.Point(88, 100);
            this.tbXRangeDivs.Name = "tbXRangeDivs";
            this.tbXRangeDivs.Size = new System.Drawing.Size(152, 20);
            this.tbXRangeDivs.TabIndex = 1;
            //
            // cbXRangeLog
            //
            this.cbXRangeLog.Location = new System.Drawing.Point(4, 124);
            this.cbXRangeLog.Name = "cbXRangeLog";
            this.cbXRangeLog.Size = new System.Drawing.Size(236, 20);
            this.cbXRangeLog.TabIndex = 0;
            this.cbXRangeLog.Text = "Log X";
            //
            // lbRangeY
            //
            this.lbRangeY.Location = new System.Drawing.Point(4, 148);
            this.lbRangeY.Name = "lbRangeY";
            this.lbRangeY.Size = new System.Drawing.Size(236, 20);
            this.lbRangeY.Text = "Y Axis";
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(4, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 20);
            this.label4.Text = "Y Max";
            //
            // tbYRangeMax
            //
            this.tbYRangeMax.Location = new System.Drawing.Point(88, 172);
            this.tbYRangeMax.Name = "tbYRangeMax";
            this.tbYRangeMax.Size = new System.Drawing.Size(152, 20);
            this.tbYRangeMax.TabIndex = 1;
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(4, 196);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 20);
            this.label5.Text = "Y Min";
            //
            // tbYRangeMin
            //
            this.tbYRangeMin.Location = new System.Drawing.Point(88, 196);
            this.tbYRangeMin.Name = "tbYRangeMin";
            this.tbYRangeMin.Size = new System.Drawing.Size(152, 20);
            this.tbYRangeMin.TabIndex = 1;
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(4, 220);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 20);
            this.label6.Text = "Y Divs";
            //
            // tbYRangeDivs
            //
            this.tbYRangeDivs.Location = new System.Drawing.Point(88, 220);
            this.tbYRangeDivs.Name = "tbYRangeDivs";
            this.tbYRangeDivs.Size = new System.Drawing.Size(152, 20);
            this.tbYRangeDivs.TabIndex = 1;
            //
            // cbYRangeLog
            //
            this.cbYRangeLog.Location = new System.Drawing.Point(4, 244);
            this.cbYRangeLog.Name = "cbYRangeLog";
            this.cbYRangeLog.Size = new System.Drawing.Size(236, 20);
            this.cbYRangeLog.TabIndex = 0;
            this.cbYRangeLog.Text = "Log Y";
            //
            // lbRangeY2
            //
            this.lbRangeY2.Location = new System.Drawing.Point(4, 268);
            this.lbRangeY2.Name = "lbRangeY2";
            this.lbRangeY2.Size = new System.Drawing.Size(236, 20);
            this.lbRangeY2.Text = "Right Y Axis";
            //
            // lbRangeY2Max
            //
            this.lbRangeY2Max.Location = new System.Drawing.Point(4, 292);
            this.lbRangeY2Max.Name = "lbRangeY2Max";
            this.lbRangeY2Max.Size = new System.Drawing.Size(116, 20);
            this.lbRangeY2Max.Text = "Y2 Max";
            //
            // tbYRRangeMax
            //
            this.tbYRRangeMax.Location = new System.Drawing.Point(88, 292);
            this.tbYRRangeMax.Name = "tbYRRangeMax";
            this.tbYRRangeMax.Size = new System.Drawing.Size(152, 20);
            this.tbYRRangeMax.TabIndex = 1;
            //
            // lbRangeY2Min
            //
            this.lbRangeY2Min.Location = new System.Drawing.Point(4, 316);
            this.lbRangeY2Min.Name = "lbRangeY2Min";
            this.lbRangeY2Min.Size = new System.Drawing.Size(116, 20);
            this.lbRangeY2Min.Text = "Y2 Min";
            //
            // tbYRRangeMin
            //
            this.tbYRRangeMin.Location = new System.Drawing.Point(88, 316);
            this.tbYRRangeMin.Name = "tbYRRangeMin";
            this.tbYRRangeMin.Size = new System.Drawing.Size(152, 20);
            this.tbYRRangeMin.TabIndex = 1;
            //
            // bnGetRange
            //
            this.bnGetRange.Location = new System.Drawing.Point(4, 340);
            this.bnGetRange.Name = "bnGetRange";
            this.bnGetRange.Size = new System.Drawing.Size(116, 23);
            this.bnGetRange.TabIndex = 0;
            this.bnGetRange.Text = "Get";
            this.bnGetRange.Click += new System.EventHandler(this.bnRange);
            //
            // bnSetRange
            //
            this.bnSetRange.Location = new System.Drawing.Point(124, 340);
            this.bnSetRange.Name = "bnSetRange";
            this.bnSetRange.Size = new System.Drawing.Size(116, 23);
            this.bnSetRange.TabIndex = 1;
            this.bnSetRange.Text = "Set";
            this.bnSetRange.Click += new System.EventHandler(this.bnRange);
            //
            // bnRangeFix
            //
            this.bnRangeFix.Location = new System.Drawing.Point(4, 367);
            this.bnRangeFix.Name = "bnRangeFix";
            this.bnRangeFix.Size = new System.Drawing.Size(116, 23);
            this.bnRangeFix.TabIndex = 0;
            this.bnRangeFix.Text = "Fix";
            this.bnRangeFix.Click += new System.EventHandler(this.bnRange);
            //
            // bnRangeAuto
            //
            this.bnRangeAuto.Location = new System.Drawing.Point(124, 367);
            this.bnRangeAuto.Name = "bnRangeAuto";
            this.bnRangeAuto.Size = new System.Drawing.Size(116, 23);
            this.bnRangeAuto.TabIndex = 1;
            this.bnRangeAuto.Text = "Auto";
            this.bnRangeAuto.Click += new System.EventHandler(this.bnRange);
            //
            // bnRangeLeft
            //
            this.bnRangeLeft.Location = new System.Drawing.Point(4, 394);
            this.bnRangeLeft.Name = "bnRangeLeft";
            this.bnRangeLeft.Size = new System.Drawing.Size(56, 23);
            this.bnRangeLeft.TabIndex = 0;
            this.bnRangeLeft.Text = "<";
            this.bnRangeLeft.Click += new System.EventHandler(this.bnRange);
            //
            // bnRangeRight
            //
            this.bnRangeRight.Location = new System.Drawing.Point(64, 394);
            this.bnRangeRight.Name = "bnRangeRight";
            this.bnRangeRight.Size = new System.Drawing.Size(56, 23);
            this.bnRangeRight.TabIndex = 1;
            this.bnRangeRight.Text = ">";
            this.bnRangeRight.Click += new System.EventHandler(this.bnRange);
            //
            // bnRangeUp
            //
            this.bnRangeUp.Location = new System.Drawing.Point(124, 394);
            this.bnRangeUp.Name = "bnRangeUp";
            this.bnRangeUp.Size = new System.Drawing.Size(56, 23);
            this.bnRangeUp.TabIndex = 2;
            this.bnRangeUp.Text = "^";
            this.bnRangeUp.Click += new System.EventHandler(this.bnRange);
            //
            // bnRangeDown
            //
            this.bnRangeDown.Location = new System.Drawing.Point(184, 394);
            this.bnRangeDown.Name = "bnRangeDown";
            this.bnRangeDown.Size = new System.Drawing.Size(56, 23);
            this.bnRangeDown.TabIndex = 3;
            this.bnRangeDown.Text = "v";
            this.bnRangeDown.Click += new System.EventHandler(this.bnRange);
            //
            // ckLinkAxes
            //
            this.ckLinkAxes.Location = new System.Drawing.Point(4, 421);
            this.ckLinkAxes.Name = "ckLinkAxes";
            this.ckLinkAxes.Size = new System.Drawing.Size(236, 20);
            this.ckLinkAxes.TabIndex = 0;
            this.ckLinkAxes.Text = "Link X Axes";
            this.ckLinkAxes.Click += new System.EventHandler(this.bnRange);
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(4, 445);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(236, 20);
            this.label7.Text = "";
            //
            // tabCursors
            //
            this.tabCursors.AutoScroll = true;
            this.tabCursors.Controls.Add(this.lbCursorPlot);
            this.tabCursors.Controls.Add(this.label12);
            this.tabCursors.Controls.Add(this.cbCursorSeries);
            this.tabCursors.Controls.Add(this.bnCursorPrev);
            this.tabCursors.Controls.Add(this.bnCursorNext);
            this.tabCursors.Controls.Add(this.bnCursorLL);
            this.tabCursors.Controls.Add(this.bnCursorL);
            this.tabCursors.Controls.Add(this.bnCursorR);
            this.tabCursors.Controls.Add(this.bnCursorRR);
            this.tabCursors.Controls.Add(this.bnCursorMin);
            this.tabCursors.Controls.Add(this.bnCursorMax);
            this.tabCursors.Controls.Add(this.panel1);
            this.tabCursors.Controls.Add(this.label13);
            this.tabCursors.Controls.Add(this.tbCursorX);
            this.tabCursors.Controls.Add(this.lbCursorXUnits);
            this.tabCursors.Controls.Add(this.label16);
            this.tabCursors.Controls.Add(this.tbCursorY);
            this.tabCursors.Controls.Add(this.lbCursorYUnits);
            this.tabCursors.Controls.Add(this.panel2);
            this.tabCursors.Controls.Add(this.label26);
            this.tabCursors.Controls.Add(this.tbCursorX2);
            this.tabCursors.Controls.Add(this.lbCursorXUnits2);
            this.tabCursors.Controls.Add(this.label27);
            this.tabCursors.Controls.Add(this.tbCursorY2);
            this.tabCursors.Controls.Add(this.lbCursorYUnits2);
            this.tabCursors.Controls.Add(this.label28);
            this.tabCursors.Controls.Add(this.tbCursorX3);
            this.tabCursors.Controls.Add(this.lbCursorXUnits3);
            this.tabCursors.Controls.Add(this.label29);
            this.tabCursors.Controls.Add(this.tbCursorY3);
            this.tabCursors.Controls.Add(this.lbCursorYUnits3);
            this.tabCursors.Controls.Add(this.cbMouseBalloon);
            this.tabCursors.Location = new System.Drawing.Point(4, 4);
            this.tabCursors.Name = "tabCursors";
            this.tabCursors.Size = new System.Drawing.Size(244, 592);
            this.tabCursors.TabIndex = 3;
            this.tabCursors.Text = "Cursors";
            //
            // lbCursorPlot
            //
            this.lbCursorPlot.Location = new System.Drawing.Point(4, 4);
            this.lbCursorPlot.Name = "lbCursorPlot";
            this.lbCursorPlot.Size = new System.Drawing.Size(236, 20);
            this.lbCursorPlot.Text = "Cursor Plot";
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(4, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 20);
            this.label12.Text = "Series";
            //
            // cbCursorSeries
            //
            this.cbCursorSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCursorSeries.Location = new System.Drawing.Point(88, 28);
            this.cbCursorSeries.Name = "cbCursorSeries";
            this.cbCursorSeries.Size = new System.Drawing.Size(152, 20);
            this.cbCursorSeries.TabIndex = 1;
            this.cbCursorSeries.SelectionChangeCommitted += new System.EventHandler(this.cbCursorSeries_SelectionChangeCommitted);
            //
            // bnCursorPrev
            //
            this.bnCursorPrev.Location = new System.Drawing.Point(4, 52);
            this.bnCursorPrev.Name = "bnCursorPrev";
            this.bnCursorPrev.Size = new System.Drawing.Size(116, 23);
            this.bnCursorPrev.TabIndex = 0;
            this.bnCursorPrev.Text = "Cursor Prev";
            this.bnCursorPrev.Click += new System.EventHandler(this.bnCursorPrev_Click);
            //
            // bnCursorNext
            //
            this.bnCursorNext.Location = new System.Drawing.Point(124, 52);
            this.bnCursorNext.Name = "bnCursorNext";
            this.bnCursorNext.Size = new System.Drawing.Size(116, 23);
            this.bnCursorNext.TabIndex = 1;
            this.bnCursorNext.Text = "Cursor Next";
            this.bnCursorNext.Click += new System.EventHandler(this.bnCursorNext_Click);
            //
            // bnCursorLL
            //
            this.bnCursorLL.Location = new System.Drawing.Point(4, 79);
            this.bnCursorLL.Name = "bnCursorLL";
            this.bnCursorLL.Size = new System.Drawing.Size(56, 23);
            this.bnCursorLL.TabIndex = 0;
            this.bnCursorLL.Text = "<<";
            this.bnCursorLL.Click += new System.EventHandler(this.bnCursor);
            //
            // bnCursorL
            //
            this.bnCursorL.Location = new System.Drawing.Point(64, 79);
            this.bnCursorL.Name = "bnCursorL";
            this.bnCursorL.Size = new System.Drawing.Size(56, 23);
            this.bnCursorL.TabIndex = 1;
            this.bnCursorL.Text = "<";
            this.bnCursorL.Click += new System.EventHandler(this.bnCursor);
            //
            // bnCursorR
            //
            this.bnCursorR.Location = new System.Drawing.Point(124, 79);
            this.bnCursorR.Name = "bnCursorR";
            this.bnCursorR.Size = new System.Drawing.Size(56, 23);
            this.bnCursorR.TabIndex = 2;
            this.bnCursorR.Text = ">";
            this.bnCursorR.Click += new System.EventHandler(this.bnCursor);
            //
            // bnCursorRR
            //
            this.bnCursorRR.Location = new System.Drawing.Point(184, 79);
            this.bnCursorRR.Name = "bnCursorRR";
            this.bnCursorRR.Size = new System.Drawing.Size(56, 23);
            this.bnCursorRR.TabIndex = 3;
            this.bnCursorRR.Text = ">>";
            this.bnCursorRR.Click += new System.EventHandler(this.bnCursor);
            //
            // bnCursorMin
            //
            this.bnCursorMin.Location = new System.Drawing.Point(4, 106);
            this.bnCursorMin.Name = "bnCursorMin";
            this.bnCursorMin.Size = new System.Drawing.Size(116, 23);
            this.bnCursorMin.TabIndex = 0;
            this.bnCursorMin.Text = "Cursor Min";
            this.bnCursorMin.Click += new System.EventHandler(this.bnCursor);
            //
            // bnCursorMax
            //
            this.bnCursorMax.Location = new System.Drawing.Point(124, 106);
            this.bnCursorMax.Name = "bnCursorMax";
            this.bnCursorMax.Size = new System.Drawing.Size(116, 23);
            this.bnCursorMax.TabIndex = 1;
            this.bnCursorMax.Text = "Cursor Max";
            this.bnCursorMax.Click += new System.EventHandler(this.bnCursor);
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(4, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(236, 4);
            //
            // label13
            //
            this.label13.Location = new System.Drawing.Point(4, 157);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 20);
            this.label13.Text = "Top X";
            //
            // tbCursorX
            //
            this.tbCursorX.Location = new System.Drawing.Point(78, 157);
            this.tbCursorX.Name = "tbCursorX";
            this.tbCursorX.Size = new System.Drawing.Size(90, 20);
            this.tbCursorX.TabIndex = 1;
            this.tbCursorX.Leave += new System.EventHandler(this.tbCursorX_Leave);
            //
            // lbCursorXUnits
            //
            this.lbCursorXUnits.Location = new System.Drawing.Point(172, 157);
            this.lbCursorXUnits.Name = "lbCursorXUnits";
            this.lbCursorXUnits.Size = new System.Drawing.Size(68, 20);
            this.lbCursorXUnits.Text = "";
            //
            // label16
            //
            this.label16.Location = new System.Drawing.Point(4, 181);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 20);
            this.label16.Text = "Top Y";
            //
            // tbCursorY
            //
            this.tbCursorY.Location = new System.Drawing.Point(78, 181);
            this.tbCursorY.Name = "tbCursorY";
            this.tbCursorY.Size = new System.Drawing.Size(90, 20);
            this.tbCursorY.TabIndex = 1;
            //
            // lbCursorYUnits
            //
            this.lbCursorYUnits.Location = new System.Drawing.Point(172, 181);
            this.lbCursorYUnits.Name = "lbCursorYUnits";
            this.lbCursorYUnits.Size = new System.Drawing.Size(68, 20);
            this.lbCursorYUnits.Text = "";
            //
            // panel2
            //
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(4, 205);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(236, 4);
            //
            // label26
            //
            this.label26.Location = new System.Drawing.Point(4, 229);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 20);
            this.label26.Text = "Bottom X";
            //
            // tbCursorX2
            //
            this.tbCursorX2.Location = new System.Drawing.Point(78, 229);
            this.tbCursorX2.Name = "tbCursorX2";
            this.tbCursorX2.Size = new System.Drawing.Size(90, 20);
            this.tbCursorX2.TabIndex = 1;
            this.tbCursorX2.Leave += new System.EventHandler(this.tbCursorX_Leave);
            //
            // lbCursorXUnits2
            //
            this.lbCursorXUnits2.Location = new System.Drawing.Point(172, 229);
            this.lbCursorXUnits2.Name = "lbCursorXUnits2";
            this.lbCursorXUnits2.Size = new System.Drawing.Size(68, 20);
            this.lbCursorXUnits2.Text = "";
            //
            // label27
            //
            this.label27.Location = new System.Drawing.Point(4, 253);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(76, 20);
            this.label27.Text = "Bottom Y";
            //
            // tbCursorY2
            //
            this.tbCursorY2.Location = new System.Drawing.Point(78, 253);
            this.tbCursorY2.Name = "tbCursorY2";
            this.tbCursorY2.Size = new System.Drawing.Size(90, 20);
            this.tbCursorY2.TabIndex = 1;
            //
            // lbCursorYUnits2
            //
            this.lbCursorYUnits2.Location = new System.Drawing.Point(172, 253);
            this.lbCursorYUnits2.Name = "lbCursorYUnits2";
            this.lbCursorYUnits2.Size = new System.Drawing.Size(68, 20);
            this.lbCursorYUnits2.Text = "";
            //
            // label28
            //
            this.label28.Location = new System.Drawing.Point(4, 277);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 20);
            this.label28.Text = "Diff X";
            //
            // tbCursorX3
            //
            this.tbCursorX3.Location = new System.Drawing.Point(78, 277);
            this.tbCursorX3.Name = "tbCursorX3";
            this.tbCursorX3.Size = new System.Drawing.Size(90, 20);
            this.tbCursorX3.TabIndex = 1;
            //
            // lbCursorXUnits3
            //
            this.lbCursorXUnits3.Location = new System.Drawing.Point(172, 277);
            this.lbCursorXUnits3.Name = "lbCursorXUnits3";
            this.lbCursorXUnits3.Size = new System.Drawing.Size(68, 20);
            this.lbCursorXUnits3.Text = "";
            //
            // label29
            //
            this.label29.Location = new System.Drawing.Point(4, 301);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(76, 20);
            this.label29.Text = "Diff Y";
            //
            // tbCursorY3
            //
            this.tbCursorY3.Location = new System.Drawing.Point(78, 301);
            this.tbCursorY3.Name = "tbCursorY3";
            this.tbCursorY3.Size = new System.Drawing.Size(90, 20);
            this.tbCursorY3.TabIndex = 1;
            //
            // lbCursorYUnits3
            //
            this.lbCursorYUnits3.Location = new System.Drawing.Point(172, 301);
            this.lbCursorYUnits3.Name = "lbCursorYUnits3";
            this.lbCursorYUnits3.Size = new System.Drawing.Size(68, 20);
            this.lbCursorYUnits3.Text = "";
            //
            // cbMouseBalloon
            //
            this.cbMouseBalloon.Location = new System.Drawing.Point(4, 325);
            this.cbMouseBalloon.Name = "cbMouseBalloon";
            this.cbMouseBalloon.Size = new System.Drawing.Size(236, 20);
            this.cbMouseBalloon.TabIndex = 0;
            this.cbMouseBalloon.Text = "Balloon";
            this.cbMouseBalloon.Click += new System.EventHandler(this.cbMouseBalloon_Click);
            //
            // tabSigProp
            //
            this.tabSigProp.AutoScroll = true;
            this.tabSigProp.Controls.Add(this.lbSigPropPlot);
            this.tabSigProp.Controls.Add(this.label15);
            this.tabSigProp.Controls.Add(this.cbSigPropSeries);
            this.tabSigProp.Controls.Add(this.rbSigPropAll);
            this.tabSigProp.Controls.Add(this.rbSigPropWin);
            this.tabSigProp.Controls.Add(this.rbSigPropFFT);
            this.tabSigProp.Controls.Add(this.label19);
            this.tabSigProp.Controls.Add(this.tbSigMax);
            this.tabSigProp.Controls.Add(this.label20);
            this.tabSigProp.Controls.Add(this.tbSigMin);
            this.tabSigProp.Controls.Add(this.label21);
            this.tabSigProp.Controls.Add(this.tbSigAvg);
            this.tabSigProp.Controls.Add(this.label22);
            this.tabSigProp.Controls.Add(this.tbSigRMS);
            this.tabSigProp.Controls.Add(this.label23);
            this.tabSigProp.Controls.Add(this.tbSigPTP);
            this.tabSigProp.Location = new System.Drawing.Point(4, 4);
            this.tabSigProp.Name = "tabSigProp";
            this.tabSigProp.Size = new System.Drawing.Size(244, 592);
            this.tabSigProp.TabIndex = 4;
            this.tabSigProp.Text = "Signal";
            //
            // lbSigPropPlot
            //
            this.lbSigPropPlot.Location = new System.Drawing.Point(4, 4);
            this.lbSigPropPlot.Name = "lbSigPropPlot";
            this.lbSigPropPlot.Size = new System.Drawing.Size(236, 20);
            this.lbSigPropPlot.Text = "Sig Prop Plot";
            //
            // label15
            //
            this.label15.Location = new System.Drawing.Point(4, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(116, 20);
            this.label15.Text = "Series";
            //
            // cbSigPropSeries
            //
            this.cbSigPropSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSigPropSeries.Location = new System.Drawing.Point(88, 28);
            this.cbSigPropSeries.Name = "cbSigPropSeries";
            this.cbSigPropSeries.Size = new System.Drawing.Size(152, 20);
            this.cbSigPropSeries.TabIndex = 1;
            this.cbSigPropSeries.SelectionChangeCommitted += new System.EventHandler(this.rbSigProp_Click);
            //
            // rbSigPropAll
            //
            this.rbSigPropAll.Checked = true;
            this.rbSigPropAll.Location = new System.Drawing.Point(4, 52);
            this.rbSigPropAll.Name = "rbSigPropAll";
            this.rbSigPropAll.Size = new System.Drawing.Size(76, 20);
            this.rbSigPropAll.TabIndex = 0;
            this.rbSigPropAll.Text = "All";
            this.rbSigPropAll.Click += new System.EventHandler(this.rbSigProp_Click);
            //
            // rbSigPropWin
            //
            this.rbSigPropWin.Location = new System.Drawing.Point(78, 52);
            this.rbSigPropWin.Name = "rbSigPropWin";
            this.rbSigPropWin.Size = new System.Drawing.Size(90, 20);
            this.rbSigPropWin.TabIndex = 1;
            this.rbSigPropWin.Text = "Window";
            this.rbSigPropWin.Click += new System.EventHandler(this.rbSigProp_Click);
            //
            // rbSigPropFFT
            //
            this.rbSigPropFFT.Location = new System.Drawing.Point(172, 52);
            this.rbSigPropFFT.Name = "rbSigPropFFT";
            this.rbSigPropFFT.Size = new System.Drawing.Size(68, 20);
            this.rbSigPropFFT.TabIndex = 2;
            this.rbSigPropFFT.Text = "FFT";
            this.rbSigPropFFT.Click += new System.EventHandler(this.rbSigProp_Click);
            //
            // label19
            //
            this.label19.Location = new System.Drawing.Point(4, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(116, 20);
            this.label19.Text = "Max";
            //
            // tbSigMax
            //
            this.tbSigMax.Location = new System.Drawing.Point(88, 76);
            this.tbSigMax.Name = "tbSigMax";
            this.tbSigMax.Size = new System.Drawing.Size(152, 20);
            this.tbSigMax.TabIndex = 1;
            //
            // label20
            //
            this.label20.Location = new System.Drawing.Point(4, 100);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(116, 20);
            this.label20.Text = "Min";
            //
            // tbSigMin
            //
            this.tbSigMin.Location = new System.Drawing.Point(88, 100);
            this.tbSigMin.Name = "tbSigMin";
            this.tbSigMin.Size = new System.Drawing.Size(152, 20);
            this.tbSigMin.TabIndex = 1;
            //
            // label21
            //
            this.label21.Location = new System.Drawing.Point(4, 124);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(116, 20);
            this.label21.Text = "Average";
            //
            // tbSigAvg
            //
            this.tbSigAvg.Location = new System.Drawing.Point(88, 124);
            this.tbSigAvg.Name = "tbSigAvg";
            this.tbSigAvg.Size = new System.Drawing.Size(152, 20);
            this.tbSigAvg.TabIndex = 1;
            //
            // label22
            //
            this.label22.Location = new System.Drawing.Point(4, 148);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(116, 20);
            this.label22.Text = "RMS";
            //
            // tbSigRMS
            //
            this.tbSigRMS.Location = new System.Drawing.Point(88, 148);
            this.tbSigRMS.Name = "tbSigRMS";
            this.tbSigRMS.Size = new System.Drawing.Size(152, 20);
            this.tbSigRMS.TabIndex = 1;
            //
            // label23
            //
            this.label23.Location = new System.Drawing.Point(4, 172);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(116, 20);
            this.label23.Text = "Peak-Peak";
            //
            // tbSigPTP
            //
            this.tbSigPTP.Location = new System.Drawing.Point(88, 172);
            this.tbSigPTP.Name = "tbSigPTP";
            this.tbSigPTP.Size = new System.Drawing.Size(152, 20);
            this.tbSigPTP.TabIndex = 1;
            //
            // tabHarmonic
            //
            this.tabHarmonic.AutoScroll = true;
            this.tabHarmonic.Controls.Add(this.label30);
            this.tabHarmonic.Controls.Add(this.tbFilterSpeed);
            this.tabHarmonic.Controls.Add(this.label31);
            this.tabHarmonic.Controls.Add(this.tbFilterWidth);
            this.tabHarmonic.Controls.Add(this.bnFilter);
            this.tabHarmonic.Controls.Add(this.lbCursorHarmonics);
            this.tabHarmonic.Controls.Add(this.tbCursorHarmonics);
            this.tabHarmonic.Location = new System.Drawing.Point(4, 4);
            this.tabHarmonic.Name = "tabHarmonic";
            this.tabHarmonic.Size = new System.Drawing.Size(244, 592);
            this.tabHarmonic.TabIndex = 5;
            this.tabHarmonic.Text = "Harmonics";
            //
            // label30
            //
            this.label30.Location = new System.Drawing.Point(4, 4);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(116, 20);
            this.label30.Text = "Speed";
            //
            // tbFilterSpeed
            //
            this.tbFilterSpeed.Location = new System.Drawing.Point(88, 4);
            this.tbFilterSpeed.Name = "tbFilterSpeed";
            this.tbFilterSpeed.Size = new System.Drawing.Size(152, 20);
            this.tbFilterSpeed.TabIndex = 1;
            //
            // label31
            //
            this.label31.Location = new System.Drawing.Point(4, 28);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(116, 20);
            this.label31.Text = "Width";
            //
            // tbFilterWidth
            //
            this.tbFilterWidth.Location = new System.Drawing.Point(88, 28);
            this.tbFilterWidth.Name = "tbFilterWidth";
            this.tbFilterWidth.Size = new System.Drawing.Size(152, 20);
            this.tbFilterWidth.TabIndex = 1;
            //
            // bnFilter
            //
            this.bnFilter.Location = new System.Drawing.Point(4, 52);
            this.bnFilter.Name = "bnFilter";
            this.bnFilter.Size = new System.Drawing.Size(236, 23);
            this.bnFilter.TabIndex = 0;
            this.bnFilter.Text = "Filter";
            //
            // lbCursorHarmonics
            //
            this.lbCursorHarmonics.Location = new System.Drawing.Point(4, 79);
            this.lbCursorHarmonics.Name = "lbCursorHarmonics";
            this.lbCursorHarmonics.Size = new System.Drawing.Size(116, 20);
            this.lbCursorHarmonics.Text = "Harmonics";
            //
            // tbCursorHarmonics
            //
            this.tbCursorHarmonics.Location = new System.Drawing.Point(88, 79);
            this.tbCursorHarmonics.Name = "tbCursorHarmonics";
            this.tbCursorHarmonics.Size = new System.Drawing.Size(152, 20);
            this.tbCursorHarmonics.TabIndex = 1;
            this.tbCursorHarmonics.Leave += new System.EventHandler(this.tbCursorHarmonics_Leave);
            //
            // tabFFT
            //
            this.tabFFT.AutoScroll = true;
            this.tabFFT.Controls.Add(this.lbFftPlot);
            this.tabFFT.Controls.Add(this.label8);
            this.tabFFT.Controls.Add(this.cbFftSize);
            this.tabFFT.Controls.Add(this.bnFftShorter);
            this.tabFFT.Controls.Add(this.bnFftLonger);
            this.tabFFT.Controls.Add(this.cbFftLink);
            this.tabFFT.Controls.Add(this.cbFftShow);
            this.tabFFT.Controls.Add(this.label9);
            this.tabFFT.Location = new System.Drawing.Point(4, 4);
            this.tabFFT.Name = "tabFFT";
            this.tabFFT.Size = new System.Drawing.Size(244, 592);
            this.tabFFT.TabIndex = 6;
            this.tabFFT.Text = "FFT";
            //
            // lbFftPlot
            //
            this.lbFftPlot.Location = new System.Drawing.Point(4, 4);
            this.lbFftPlot.Name = "lbFftPlot";
            this.lbFftPlot.Size = new System.Drawing.Size(236, 20);
            this.lbFftPlot.Text = "Fft Plot";
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(4, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 20);
            this.label8.Text = "FFT Size";
            //
            // cbFftSize
            //
            this.cbFftSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFftSize.Location = new System.Drawing.Point(88, 28);
            this.cbFftSize.Name = "cbFftSize";
            this.cbFftSize.Size = new System.Drawing.Size(152, 20);
            this.cbFftSize.TabIndex = 1;
            //
            // bnFftShorter
            //
            this.bnFftShorter.Location = new System.Drawing.Point(4, 52);
            this.bnFftShorter.Name = "bnFftShorter";
            this.bnFftShorter.Size = new System.Drawing.Size(116, 23);
            this.bnFftShorter.TabIndex = 0;
            this.bnFftShorter.Text = "Fft Shorter";
            this.bnFftShorter.Click += new System.EventHandler(this.bnFft_Click);
            //
            // bnFftLonger
            //
            this.bnFftLonger.Location = new System.Drawing.Point(124, 52);
            this.bnFftLonger.Name = "bnFftLonger";
            this.bnFftLonger.Size = new System.Drawing.Size(116, 23);
            this.bnFftLonger.TabIndex = 1;
            this.bnFftLonger.Text = "Fft Longer";
            this.bnFftLonger.Click += new System.EventHandler(this.bnFft_Click);
            //
            // cbFftLink
            //
            this.cbFftLink.Location = new System.Drawing.Point(4, 79);
            this.cbFftLink.Name = "cbFftLink";
            this.cbFftLink.Size = new System.Drawing.Size(116, 20);
            this.cbFftLink.TabIndex = 0;
            this.cbFftLink.Text = "Link";
            //
            // cbFftShow
            //
            this.cbFftShow.Location = new System.Drawing.Point(124, 79);
            this.cbFftShow.Name = "cbFftShow";
            this.cbFftShow.Size = new System.Drawing.Size(116, 20);
            this.cbFftShow.TabIndex = 1;
            this.cbFftShow.Text = "Show";
            //
            // label9
            //
            this.label9.Location = new System.Drawing.Point(4, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(236, 20);
            this.label9.Text = "";
            //
            // tabTxfMeas
            //
            this.tabTxfMeas.AutoScroll = true;
            this.tabTxfMeas.Controls.Add(this.lbTxfTitle);
            this.tabTxfMeas.Controls.Add(this.lbTxfLabel);
            this.tabTxfMeas.Controls.Add(this.lbTxfHits);
            this.tabTxfMeas.Controls.Add(this.rbTxfTimeDomain);
            this.tabTxfMeas.Controls.Add(this.rbTxfFreqSpectrum);
            this.tabTxfMeas.Controls.Add(this.rbTxfAutoSpectrum);
            this.tabTxfMeas.Controls.Add(this.rbTxfFreqResp);
            this.tabTxfMeas.Controls.Add(this.rbTxfCoherence);
            this.tabTxfMeas.Controls.Add(this.ckTxfShowAll);
            this.tabTxfMeas.Controls.Add(this.bnTxfOK);
            this.tabTxfMeas.Controls.Add(this.bnTxfReject);
            this.tabTxfMeas.Controls.Add(this.bnTxfCancel);
            this.tabTxfMeas.Location = new System.Drawing.Point(4, 4);
            this.tabTxfMeas.Name = "tabTxfMeas";
            this.tabTxfMeas.Size = new System.Drawing.Size(244, 592);
            this.tabTxfMeas.TabIndex = 7;
            this.tabTxfMeas.Text = "Measure";
            //
            // lbTxfTitle
            //
            this.lbTxfTitle.Location = new System.Drawing.Point(4, 4);
            this.lbTxfTitle.Name = "lbTxfTitle";
            this.lbTxfTitle.Size = new System.Drawing.Size(236, 20);
            this.lbTxfTitle.Text = "";
            //
            // lbTxfLabel
            //
            this.lbTxfLabel.Location = new System.Drawing.Point(4, 28);
            this.lbTxfLabel.Name = "lbTxfLabel";
            this.lbTxfLabel.Size = new System.Drawing.Size(236, 20);
            this.lbTxfLabel.Text = "";
            //
            // lbTxfHits
            //
            this.lbTxfHits.Location = new System.Drawing.Point(4, 52);
            this.lbTxfHits.Name = "lbTxfHits";
            this.lbTxfHits.Size = new System.Drawing.Size(236, 20);
            this.lbTxfHits.Text = "";
            //
            // rbTxfTimeDomain
            //
            this.rbTxfTimeDomain.Checked = true;
            this.rbTxfTimeDomain.Location = new System.Drawing.Point(4, 76);
            this.rbTxfTimeDomain.Name = "rbTxfTimeDomain";
            this.rbTxfTimeDomain.Size = new System.Drawing.Size(236, 20);
            this.rbTxfTimeDomain.TabIndex = 0;
            this.rbTxfTimeDomain.Text = "Time";
            //
            // rbTxfFreqSpectrum
            //
            this.rbTxfFreqSpectrum.Location = new System.Drawing.Point(4, 100);
            this.rbTxfFreqSpectrum.Name = "rbTxfFreqSpectrum";
            this.rbTxfFreqSpectrum.Size = new System.Drawing.Size(236, 20);
            this.rbTxfFreqSpectrum.TabIndex = 0;
            this.rbTxfFreqSpectrum.Text = "Spectrum";
            //
            // rbTxfAutoSpectrum
            //
            this.rbTxfAutoSpectrum.Location = new System.Drawing.Point(4, 124);
            this.rbTxfAutoSpectrum.Name = "rbTxfAutoSpectrum";
            this.rbTxfAutoSpectrum.Size = new System.Drawing.Size(236, 20);
            this.rbTxfAutoSpectrum.TabIndex = 0;
            this.rbTxfAutoSpectrum.Text = "Auto Spectrum";
            //
            // rbTxfFreqResp
            //
            this.rbTxfFreqResp.Location = new System.Drawing.Point(4, 148);
            this.rbTxfFreqResp.Name = "rbTxfFreqResp";
            this.rbTxfFreqResp.Size = new System.Drawing.Size(236, 20);
            this.rbTxfFreqResp.TabIndex = 0;
            this.rbTxfFreqResp.Text = "FRF";
            //
            // rbTxfCoherence
            //
            this.rbTxfCoherence.Location = new System.Drawing.Point(4, 172);
            this.rbTxfCoherence.Name = "rbTxfCoherence";
            this.rbTxfCoherence.Size = new System.Drawing.Size(236, 20);
            this.rbTxfCoherence.TabIndex = 0;
            this.rbTxfCoherence.Text = "Coherence";
            //
            // ckTxfShowAll
            //
            this.ckTxfShowAll.Location = new System.Drawing.Point(4, 196);
            this.ckTxfShowAll.Name = "ckTxfShowAll";
            this.ckTxfShowAll.Size = new System.Drawing.Size(236, 20);
            this.ckTxfShowAll.TabIndex = 0;
            this.ckTxfShowAll.Text = "Show All";
            //
            // bnTxfOK
            //
            this.bnTxfOK.Location = new System.Drawing.Point(4, 220);
            this.bnTxfOK.Name = "bnTxfOK";
            this.bnTxfOK.Size = new System.Drawing.Size(116, 23);
            this.bnTxfOK.TabIndex = 0;
            this.bnTxfOK.Text = "Accept";
            //
            // bnTxfReject
            //
            this.bnTxfReject.Location = new System.Drawing.Point(124, 220);
            this.bnTxfReject.Name = "bnTxfReject";
            this.bnTxfReject.Size = new System.Drawing.Size(116, 23);
            this.bnTxfReject.TabIndex = 1;
            this.bnTxfReject.Text = "Reject";
            //
            // bnTxfCancel
            //
            this.bnTxfCancel.Location = new System.Drawing.Point(4, 247);
            this.bnTxfCancel.Name = "bnTxfCancel";
            this.bnTxfCancel.Size = new System.Drawing.Size(236, 23);
            this.bnTxfCancel.TabIndex = 0;
            this.bnTxfCancel.Text = "Cancel";
            //
            // tabTxfPractice
            //
            this.tabTxfPractice.AutoScroll = true;
            this.tabTxfPractice.Controls.Add(this.lbTxfAutoTitle);
            this.tabTxfPractice.Controls.Add(this.lbTxfAutoLabel);
            this.tabTxfPractice.Controls.Add(this.lbTxfAutoHits);
            this.tabTxfPractice.Controls.Add(this.label10);
            this.tabTxfPractice.Controls.Add(this.lbTxfAutoHammer);
            this.tabTxfPractice.Controls.Add(this.lbTxfAutoHammer2);
            this.tabTxfPractice.Controls.Add(this.label14);
            this.tabTxfPractice.Controls.Add(this.lbTxfAutoAccel);
            this.tabTxfPractice.Controls.Add(this.lbTxfAutoAccel2);
            this.tabTxfPractice.Controls.Add(this.rbTxfAutoTime);
            this.tabTxfPractice.Controls.Add(this.rbTxfAutoPSD);
            this.tabTxfPractice.Controls.Add(this.bnTxfAutoOK);
            this.tabTxfPractice.Controls.Add(this.bnTxfPractice);
            this.tabTxfPractice.Controls.Add(this.label17);
            this.tabTxfPractice.Location = new System.Drawing.Point(4, 4);
            this.tabTxfPractice.Name = "tabTxfPractice";
            this.tabTxfPractice.Size = new System.Drawing.Size(244, 592);
            this.tabTxfPractice.TabIndex = 8;
            this.tabTxfPractice.Text = "Practice";
            //
            // lbTxfAutoTitle
            //
            this.lbTxfAutoTitle.Location = new System.Drawing.Point(4, 4);
            this.lbTxfAutoTitle.Name = "lbTxfAutoTitle";
            this.lbTxfAutoTitle.Size = new System.Drawing.Size(236, 20);
            this.lbTxfAutoTitle.Text = "";
            //
            // lbTxfAutoLabel
            //
            this.lbTxfAutoLabel.Location = new System.Drawing.Point(4, 28);
            this.lbTxfAutoLabel.Name = "lbTxfAutoLabel";
            this.lbTxfAutoLabel.Size = new System.Drawing.Size(236, 20);
            this.lbTxfAutoLabel.Text = "";
            //
            // lbTxfAutoHits
            //
            this.lbTxfAutoHits.Location = new System.Drawing.Point(4, 52);
            this.lbTxfAutoHits.Name = "lbTxfAutoHits";
            this.lbTxfAutoHits.Size = new System.Drawing.Size(236, 20);
            this.lbTxfAutoHits.Text = "";
            //
            // label10
            //
            this.label10.Location = new System.Drawing.Point(4, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 20);
            this.label10.Text = "Hammer";
            //
            // lbTxfAutoHammer
            //
            this.lbTxfAutoHammer.Location = new System.Drawing.Point(124, 76);
            this.lbTxfAutoHammer.Name = "lbTxfAutoHammer";
            this.lbTxfAutoHammer.Size = new System.Drawing.Size(116, 20);
            this.lbTxfAutoHammer.Text = "";
            //
            // lbTxfAutoHammer2
            //
            this.lbTxfAutoHammer2.Location = new System.Drawing.Point(4, 100);
            this.lbTxfAutoHammer2.Name = "lbTxfAutoHammer2";
            this.lbTxfAutoHammer2.Size = new System.Drawing.Size(236, 20);
            this.lbTxfAutoHammer2.Text = "";
            //
            // label14
            //
            this.label14.Location = new System.Drawing.Point(4, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(116, 20);
            this.label14.Text = "Response";
            //
            // lbTxfAutoAccel
            //
            this.lbTxfAutoAccel.Location = new System.Drawing.Point(124, 124);
            this.lbTxfAutoAccel.Name = "lbTxfAutoAccel";
            this.lbTxfAutoAccel.Size = new System.Drawing.Size(116, 20);
            this.lbTxfAutoAccel.Text = "";
            //
            // lbTxfAutoAccel2
            //
            this.lbTxfAutoAccel2.Location = new System.Drawing.Point(4, 148);
            this.lbTxfAutoAccel2.Name = "lbTxfAutoAccel2";
            this.lbTxfAutoAccel2.Size = new System.Drawing.Size(236, 20);
            this.lbTxfAutoAccel2.Text = "";
            //
            // rbTxfAutoTime
            //
            this.rbTxfAutoTime.Checked = true;
            this.rbTxfAutoTime.Location = new System.Drawing.Point(4, 172);
            this.rbTxfAutoTime.Name = "rbTxfAutoTime";
            this.rbTxfAutoTime.Size = new System.Drawing.Size(116, 20);
            this.rbTxfAutoTime.TabIndex = 0;
            this.rbTxfAutoTime.Text = "Time";
            //
            // rbTxfAutoPSD
            //
            this.rbTxfAutoPSD.Location = new System.Drawing.Point(124, 172);
            this.rbTxfAutoPSD.Name = "rbTxfAutoPSD";
            this.rbTxfAutoPSD.Size = new System.Drawing.Size(116, 20);
            this.rbTxfAutoPSD.TabIndex = 1;
            this.rbTxfAutoPSD.Text = "PSD";
            //
            // bnTxfAutoOK
            //
            this.bnTxfAutoOK.Location = new System.Drawing.Point(4, 196);
            this.bnTxfAutoOK.Name = "bnTxfAutoOK";
            this.bnTxfAutoOK.Size = new System.Drawing.Size(116, 23);
            this.bnTxfAutoOK.TabIndex = 0;
            this.bnTxfAutoOK.Text = "OK";
            //
            // bnTxfPractice
            //
            this.bnTxfPractice.Location = new System.Drawing.Point(124, 196);
            this.bnTxfPractice.Name = "bnTxfPractice";
            this.bnTxfPractice.Size = new System.Drawing.Size(116, 23);
            this.bnTxfPractice.TabIndex = 1;
            this.bnTxfPractice.Text = "Practice";
            //
            // label17
            //
            this.label17.Location = new System.Drawing.Point(4, 223);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(236, 20);
            this.label17.Text = "";
            //
            // tabModal
            //
            this.tabModal.AutoScroll = true;
            this.tabModal.Controls.Add(this.lbModalPlot);
            this.tabModal.Controls.Add(this.lbModalCount);
            this.tabModal.Controls.Add(this.rbModalMag);
            this.tabModal.Controls.Add(this.rbModalReal);
            this.tabModal.Controls.Add(this.lbModalHeaderFreq);
            this.tabModal.Controls.Add(this.lbModalHeaderStiffness);
            this.tabModal.Controls.Add(this.lbModalHeaderDamping);
            this.tabModal.Controls.Add(this.lbModalHeaderMass);
            this.tabModal.Controls.Add(this.lbModalHeaderPeak);
            this.tabModal.Controls.Add(this.lbModes);
            this.tabModal.Controls.Add(this.bnModalAdd);
            this.tabModal.Controls.Add(this.bnModalEdit);
            this.tabModal.Controls.Add(this.bnModalDelete);
            this.tabModal.Controls.Add(this.bnModalDeleteAll);
            this.tabModal.Controls.Add(this.bnModalAutoFit);
            this.tabModal.Controls.Add(this.bnModalReFit);
            this.tabModal.Controls.Add(this.ckShowAllModes);
            this.tabModal.Controls.Add(this.label36);
            this.tabModal.Controls.Add(this.lbModalQuality);
            this.tabModal.Controls.Add(this.lbModalStatic);
            this.tabModal.Location = new System.Drawing.Point(4, 4);
            this.tabModal.Name = "tabModal";
            this.tabModal.Size = new System.Drawing.Size(244, 592);
            this.tabModal.TabIndex = 9;
            this.tabModal.Text = "Modal";
            //
            // lbModalPlot
            //
            this.lbModalPlot.Location = new System.Drawing.Point(4, 4);
            this.lbModalPlot.Name = "lbModalPlot";
            this.lbModalPlot.Size = new System.Drawing.Size(116, 20);
            this.lbModalPlot.Text = "Modal Plot";
            //
            // lbModalCount
            //
            this.lbModalCount.Location = new System.Drawing.Point(124, 4);
            this.lbModalCount.Name = "lbModalCount";
            this.lbModalCount.Size = new System.Drawing.Size(116, 20);
            this.lbModalCount.Text = "Modal Count";
            //
            // rbModalMag
            //
            this.rbModalMag.Checked = true;
            this.rbModalMag.Location = new System.Drawing.Point(4, 28);
            this.rbModalMag.Name = "rbModalMag";
            this.rbModalMag.Size = new System.Drawing.Size(116, 20);
            this.rbModalMag.TabIndex = 0;
            this.rbModalMag.Text = "Magnitude";
            //
            // rbModalReal
            //
            this.rbModalReal.Location = new System.Drawing.Point(124, 28);
            this.rbModalReal.Name = "rbModalReal";
            this.rbModalReal.Size = new System.Drawing.Size(116, 20);
            this.rbModalReal.TabIndex = 1;
            this.rbModalReal.Text = "Real/Imag";
            //
            // lbModalHeaderFreq
            //
            this.lbModalHeaderFreq.Location = new System.Drawing.Point(4, 52);
            this.lbModalHeaderFreq.Name = "lbModalHeaderFreq";
            this.lbModalHeaderFreq.Size = new System.Drawing.Size(44, 20);
            this.lbModalHeaderFreq.Text = "Freq";
            this.lbModalHeaderFreq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            //
            // lbModalHeaderStiffness
            //
            this.lbModalHeaderStiffness.Location = new System.Drawing.Point(52, 52);
            this.lbModalHeaderStiffness.Name = "lbModalHeaderStiffness";
            this.lbModalHeaderStiffness.Size = new System.Drawing.Size(44, 20);
            this.lbModalHeaderStiffness.Text = "Stiffness";
            this.lbModalHeaderStiffness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            //
            // lbModalHeaderDamping
            //
            this.lbModalHeaderDamping.Location = new System.Drawing.Point(100, 52);
            this.lbModalHeaderDamping.Name = "lbModalHeaderDamping";
            this.lbModalHeaderDamping.Size = new System.Drawing.Size(44, 20);
            this.lbModalHeaderDamping.Text = "Damp %";
            this.lbModalHeaderDamping.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            //
            // lbModalHeaderMass
            //
            this.lbModalHeaderMass.Location = new System.Drawing.Point(148, 52);
            this.lbModalHeaderMass.Name = "lbModalHeaderMass";
            this.lbModalHeaderMass.Size = new System.Drawing.Size(44, 20);
            this.lbModalHeaderMass.Text = "Mass";
            this.lbModalHeaderMass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            //
            // lbModalHeaderPeak
            //
            this.lbModalHeaderPeak.Location = new System.Drawing.Point(196, 52);
            this.lbModalHeaderPeak.Name = "lbModalHeaderPeak";
            this.lbModalHeaderPeak.Size = new System.Drawing.Size(44, 20);
            this.lbModalHeaderPeak.Text = "Peak";
            //
            // lbModes
            //
            this.lbModes.Font = new System.Drawing.Font("Courier New", 8F);
            this.lbModes.IntegralHeight = false;
            this.lbModes.Location = new System.Drawing.Point(4, 76);
            this.lbModes.Name = "lbModes";
            this.lbModes.Size = new System.Drawing.Size(236, 200);
            this.lbModes.TabIndex = 0;
            this.lbModes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModes_MouseDown);
            //
            // bnModalAdd
            //
            this.bnModalAdd.Location = new System.Drawing.Point(4, 280);
            this.bnModalAdd.Name = "bnModalAdd";
            this.bnModalAdd.Size = new System.Drawing.Size(116, 23);
            this.bnModalAdd.TabIndex = 0;
            this.bnModalAdd.Text = "Modal Add";
            this.bnModalAdd.Click += new System.EventHandler(this.bnModalAdd_Click);
            //
            // bnModalEdit
            //
            this.bnModalEdit.Location = new System.Drawing.Point(124, 280);
            this.bnModalEdit.Name = "bnModalEdit";
            this.bnModalEdit.Size = new System.Drawing.Size(116, 23);
            this.bnModalEdit.TabIndex = 1;
            this.bnModalEdit.Text = "Modal Edit";
            this.bnModalEdit.Click += new System.EventHandler(this.bnModalEdit_Click);
            //
            // bnModalDelete
            //
            this.bnModalDelete.Location = new System.Drawing.Point(4, 307);
            this.bnModalDelete.Name = "bnModalDelete";
            this.bnModalDelete.Size = new System.Drawing.Size(116, 23);
            this.bnModalDelete.TabIndex = 0;
            this.bnModalDelete.Text = "Modal Delete";
            this.bnModalDelete.Click += new System.EventHandler(this.bnModalDelete_Click);
            //
            // bnModalDeleteAll
            //
            this.bnModalDeleteAll.Location = new System.Drawing.Point(124, 307);
            this.bnModalDeleteAll.Name = "bnModalDeleteAll";
            this.bnModalDeleteAll.Size = new System.Drawing.Size(116, 23);
            this.bnModalDeleteAll.TabIndex = 1;
            this.bnModalDeleteAll.Text = "Modal Delete All";
            this.bnModalDeleteAll.Click += new System.EventHandler(this.bnModalDelete_Click);
            //
            // bnModalAutoFit
            //
            this.bnModalAutoFit.Location = new System.Drawing.Point(4, 334);
            this.bnModalAutoFit.Name = "bnModalAutoFit";
            this.bnModalAutoFit.Size = new System.Drawing.Size(116, 23);
            this.bnModalAutoFit.TabIndex = 0;
            this.bnModalAutoFit.Text = "Modal Auto Fit";
            //
            // bnModalReFit
            //
            this.bnModalReFit.Location = new System.Drawing.Point(124, 334);
            this.bnModalReFit.Name = "bnModalReFit";
            this.bnModalReFit.Size = new System.Drawing.Size(116, 23);
            this.bnModalReFit.TabIndex = 1;
            this.bnModalReFit.Text = "Re-Fit";
            //
            // ckShowAllModes
            //
            this.ckShowAllModes.Location = new System.Drawing.Point(4, 361);
            this.ckShowAllModes.Name = "ckShowAllModes";
            this.ckShowAllModes.Size = new System.Drawing.Size(236, 20);
            this.ckShowAllModes.TabIndex = 0;
            this.ckShowAllModes.Text = "Show All Modes";
            //
            // label36
            //
            this.label36.Location = new System.Drawing.Point(4, 385);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(116, 20);
            this.label36.Text = "Quality";
            //
            // lbModalQuality
            //
            this.lbModalQuality.Location = new System.Drawing.Point(124, 385);
            this.lbModalQuality.Name = "lbModalQuality";
            this.lbModalQuality.Size = new System.Drawing.Size(116, 20);
            this.lbModalQuality.Text = "Modal Quality";
            //
            // lbModalStatic
            //
            this.lbModalStatic.Location = new System.Drawing.Point(4, 409);
            this.lbModalStatic.Name = "lbModalStatic";
            this.lbModalStatic.Size = new System.Drawing.Size(236, 20);
            this.lbModalStatic.Text = "Modal Static";
            //
            // tabStabilityDOC
            //
            this.tabStabilityDOC.AutoScroll = true;
            this.tabStabilityDOC.Controls.Add(this.label34);
            this.tabStabilityDOC.Controls.Add(this.cbLobeType);
            this.tabStabilityDOC.Controls.Add(this.lbCutType);
            this.tabStabilityDOC.Controls.Add(this.cbCutType);
            this.tabStabilityDOC.Controls.Add(this.label24);
            this.tabStabilityDOC.Controls.Add(this.cbLobeMaterial);
            this.tabStabilityDOC.Controls.Add(this.bnCuttingParameters);
            this.tabStabilityDOC.Controls.Add(this.pnCuttingParameters);
            this.tabStabilityDOC.Controls.Add(this.label25);
            this.tabStabilityDOC.Controls.Add(this.tbLobeSpindleSpeed);
            this.tabStabilityDOC.Controls.Add(this.cbLobeSpeedUnits);
            this.tabStabilityDOC.Controls.Add(this.lbLobeDepthOfCutUnits);
            this.tabStabilityDOC.Controls.Add(this.tbLobeDepthOfCut);
            this.tabStabilityDOC.Controls.Add(this.cbLobeDepthUnits);
            this.tabStabilityDOC.Controls.Add(this.lbLobeWidthOfCutUnits);
            this.tabStabilityDOC.Controls.Add(this.tbLobeWidthOfCut);
            this.tabStabilityDOC.Controls.Add(this.cbLobeWidthUnits);
            this.tabStabilityDOC.Controls.Add(this.trackLobeWidthOfCut);
            this.tabStabilityDOC.Controls.Add(this.cbLobeSweepWidths);
            this.tabStabilityDOC.Controls.Add(this.lbLobeWidthSteps);
            this.tabStabilityDOC.Controls.Add(this.tbLobeWidthSteps);
            this.tabStabilityDOC.Controls.Add(this.lbLobeFeedrateUnits);
            this.tabStabilityDOC.Controls.Add(this.tbLobeFeedrate);
            this.tabStabilityDOC.Controls.Add(this.cbLobeFeedrateUnits);
            this.tabStabilityDOC.Controls.Add(this.lbCutDirection);
            this.tabStabilityDOC.Controls.Add(this.tbLobeMillingDir);
            this.tabStabilityDOC.Controls.Add(this.lbCutDirectionUnits);
            this.tabStabilityDOC.Controls.Add(this.trackLobeMillingDir);
            this.tabStabilityDOC.Controls.Add(this.cbLobeSweepDirs);
            this.tabStabilityDOC.Controls.Add(this.lbLobeDirSteps);
            this.tabStabilityDOC.Controls.Add(this.tbLobeDirSteps);
            this.tabStabilityDOC.Controls.Add(this.bnCurrentConditions);
            this.tabStabilityDOC.Controls.Add(this.pnCurrentConditions);
            this.tabStabilityDOC.Controls.Add(this.label11);
            this.tabStabilityDOC.Controls.Add(this.tbLobeCurSpeed);
            this.tabStabilityDOC.Controls.Add(this.cbLobeCurSpeedUnits);
            this.tabStabilityDOC.Controls.Add(this.lbLobeCurDepthUnits);
            this.tabStabilityDOC.Controls.Add(this.tbLobeCurDepth);
            this.tabStabilityDOC.Controls.Add(this.cbLobeCurDepthUnits);
            this.tabStabilityDOC.Controls.Add(this.lbLobeCurWidthUnits);
            this.tabStabilityDOC.Controls.Add(this.tbLobeCurWidth);
            this.tabStabilityDOC.Controls.Add(this.cbLobeCurWidthUnits);
            this.tabStabilityDOC.Controls.Add(this.lbLobeCurFeedrateUnits);
            this.tabStabilityDOC.Controls.Add(this.tbLobeCurFeedrate);
            this.tabStabilityDOC.Controls.Add(this.cbLobeCurFeedrateUnits);
            this.tabStabilityDOC.Controls.Add(this.ckShowCCPlot);
            this.tabStabilityDOC.Controls.Add(this.bnLobeCC);
            this.tabStabilityDOC.Controls.Add(this.label18);
            this.tabStabilityDOC.Controls.Add(this.tbAskBlueSwarf);
            this.tabStabilityDOC.Controls.Add(this.bnAskBlueSwarf);
            this.tabStabilityDOC.Location = new System.Drawing.Point(4, 4);
            this.tabStabilityDOC.Name = "tabStabilityDOC";
            this.tabStabilityDOC.Size = new System.Drawing.Size(244, 592);
            this.tabStabilityDOC.TabIndex = 10;
            this.tabStabilityDOC.Text = "Stability";
            //
            // label34
            //
            this.label34.Location = new System.Drawing.Point(4, 4);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(116, 20);
            this.label34.Text = "Plot";
            //
            // cbLobeType
            //
            this.cbLobeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeType.Location = new System.Drawing.Point(88, 4);
            this.cbLobeType.Name = "cbLobeType";
            this.cbLobeType.Size = new System.Drawing.Size(152, 20);
            this.cbLobeType.TabIndex = 1;
            this.cbLobeType.SelectedIndexChanged += new System.EventHandler(this.cbLobeType_SelectedIndexChanged);
            //
            // lbCutType
            //
            this.lbCutType.Location = new System.Drawing.Point(4, 28);
            this.lbCutType.Name = "lbCutType";
            this.lbCutType.Size = new System.Drawing.Size(116, 20);
            this.lbCutType.Text = "Cut Type";
            //
            // cbCutType
            //
            this.cbCutType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCutType.Location = new System.Drawing.Point(88, 28);
            this.cbCutType.Name = "cbCutType";
            this.cbCutType.Size = new System.Drawing.Size(152, 20);
            this.cbCutType.TabIndex = 1;
            //
            // label24
            //
            this.label24.Location = new System.Drawing.Point(4, 52);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(116, 20);
            this.label24.Text = "Material";
            //
            // cbLobeMaterial
            //
            this.cbLobeMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeMaterial.Location = new System.Drawing.Point(88, 52);
            this.cbLobeMaterial.Name = "cbLobeMaterial";
            this.cbLobeMaterial.Size = new System.Drawing.Size(152, 20);
            this.cbLobeMaterial.TabIndex = 1;
            //
            // bnCuttingParameters
            //
            this.bnCuttingParameters.Location = new System.Drawing.Point(4, 76);
            this.bnCuttingParameters.Name = "bnCuttingParameters";
            this.bnCuttingParameters.Size = new System.Drawing.Size(236, 23);
            this.bnCuttingParameters.TabIndex = 0;
            this.bnCuttingParameters.Text = "Cutting Parameters";
            //
            // pnCuttingParameters
            //
            this.pnCuttingParameters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnCuttingParameters.Location = new System.Drawing.Point(4, 103);
            this.pnCuttingParameters.Name = "pnCuttingParameters";
            this.pnCuttingParameters.Size = new System.Drawing.Size(236, 4);
            //
            // label25
            //
            this.label25.Location = new System.Drawing.Point(4, 127);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 20);
            this.label25.Text = "Speed";
            //
            // tbLobeSpindleSpeed
            //
            this.tbLobeSpindleSpeed.Location = new System.Drawing.Point(78, 127);
            this.tbLobeSpindleSpeed.Name = "tbLobeSpindleSpeed";
            this.tbLobeSpindleSpeed.Size = new System.Drawing.Size(90, 20);
            this.tbLobeSpindleSpeed.TabIndex = 1;
            //
            // cbLobeSpeedUnits
            //
            this.cbLobeSpeedUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeSpeedUnits.Items.AddRange(new object[] {
            "RPM",
            "SFM",
            "SMM"});
            this.cbLobeSpeedUnits.Location = new System.Drawing.Point(172, 127);
            this.cbLobeSpeedUnits.Name = "cbLobeSpeedUnits";
            this.cbLobeSpeedUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeSpeedUnits.TabIndex = 2;
            //
            // lbLobeDepthOfCutUnits
            //
            this.lbLobeDepthOfCutUnits.Location = new System.Drawing.Point(4, 151);
            this.lbLobeDepthOfCutUnits.Name = "lbLobeDepthOfCutUnits";
            this.lbLobeDepthOfCutUnits.Size = new System.Drawing.Size(76, 20);
            this.lbLobeDepthOfCutUnits.Text = "Depth";
            //
            // tbLobeDepthOfCut
            //
            this.tbLobeDepthOfCut.Location = new System.Drawing.Point(78, 151);
            this.tbLobeDepthOfCut.Name = "tbLobeDepthOfCut";
            this.tbLobeDepthOfCut.Size = new System.Drawing.Size(90, 20);
            this.tbLobeDepthOfCut.TabIndex = 1;
            //
            // cbLobeDepthUnits
            //
            this.cbLobeDepthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeDepthUnits.Items.AddRange(new object[] {
            "in",
            "mm"});
            this.cbLobeDepthUnits.Location = new System.Drawing.Point(172, 151);
            this.cbLobeDepthUnits.Name = "cbLobeDepthUnits";
            this.cbLobeDepthUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeDepthUnits.TabIndex = 2;
            //
            // lbLobeWidthOfCutUnits
            //
            this.lbLobeWidthOfCutUnits.Location = new System.Drawing.Point(4, 175);
            this.lbLobeWidthOfCutUnits.Name = "lbLobeWidthOfCutUnits";
            this.lbLobeWidthOfCutUnits.Size = new System.Drawing.Size(76, 20);
            this.lbLobeWidthOfCutUnits.Text = "Width";
            //
            // tbLobeWidthOfCut
            //
            this.tbLobeWidthOfCut.Location = new System.Drawing.Point(78, 175);
            this.tbLobeWidthOfCut.Name = "tbLobeWidthOfCut";
            this.tbLobeWidthOfCut.Size = new System.Drawing.Size(90, 20);
            this.tbLobeWidthOfCut.TabIndex = 1;
            //
            // cbLobeWidthUnits
            //
            this.cbLobeWidthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeWidthUnits.Items.AddRange(new object[] {
            "in",
            "mm"});
            this.cbLobeWidthUnits.Location = new System.Drawing.Point(172, 175);
            this.cbLobeWidthUnits.Name = "cbLobeWidthUnits";
            this.cbLobeWidthUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeWidthUnits.TabIndex = 2;
            //
            // trackLobeWidthOfCut
            //
            this.trackLobeWidthOfCut.Maximum = 10000;
            this.trackLobeWidthOfCut.Minimum = 1;
            this.trackLobeWidthOfCut.TickFrequency = 1000;
            this.trackLobeWidthOfCut.Value = 1;
            this.trackLobeWidthOfCut.Location = new System.Drawing.Point(4, 199);
            this.trackLobeWidthOfCut.Name = "trackLobeWidthOfCut";
            this.trackLobeWidthOfCut.Size = new System.Drawing.Size(236, 45);
            this.trackLobeWidthOfCut.TabIndex = 0;
            this.trackLobeWidthOfCut.Scroll += new System.EventHandler(this.trackLobeWidthOfCut_Scroll);
            this.trackLobeWidthOfCut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackLobeWidthOfCut_MouseUp);
            this.trackLobeWidthOfCut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackLobeWidthOfCut_KeyUp);
            //
            // cbLobeSweepWidths
            //
            this.cbLobeSweepWidths.Location = new System.Drawing.Point(4, 248);
            this.cbLobeSweepWidths.Name = "cbLobeSweepWidths";
            this.cbLobeSweepWidths.Size = new System.Drawing.Size(76, 20);
            this.cbLobeSweepWidths.TabIndex = 0;
            this.cbLobeSweepWidths.Text = "Sweep";
            this.cbLobeSweepWidths.Click += new System.EventHandler(this.rbLobeDOC_Click);
            //
            // lbLobeWidthSteps
            //
            this.lbLobeWidthSteps.Location = new System.Drawing.Point(78, 248);
            this.lbLobeWidthSteps.Name = "lbLobeWidthSteps";
            this.lbLobeWidthSteps.Size = new System.Drawing.Size(90, 20);
            this.lbLobeWidthSteps.Text = "Steps";
            //
            // tbLobeWidthSteps
            //
            this.tbLobeWidthSteps.Location = new System.Drawing.Point(172, 248);
            this.tbLobeWidthSteps.Name = "tbLobeWidthSteps";
            this.tbLobeWidthSteps.Size = new System.Drawing.Size(68, 20);
            this.tbLobeWidthSteps.TabIndex = 2;
            this.tbLobeWidthSteps.Leave += new System.EventHandler(this.rbLobeDOC_Click);
            //
            // lbLobeFeedrateUnits
            //
            this.lbLobeFeedrateUnits.Location = new System.Drawing.Point(4, 272);
            this.lbLobeFeedrateUnits.Name = "lbLobeFeedrateUnits";
            this.lbLobeFeedrateUnits.Size = new System.Drawing.Size(76, 20);
            this.lbLobeFeedrateUnits.Text = "Feed";
            //
            // tbLobeFeedrate
            //
            this.tbLobeFeedrate.Location = new System.Drawing.Point(78, 272);
            this.tbLobeFeedrate.Name = "tbLobeFeedrate";
            this.tbLobeFeedrate.Size = new System.Drawing.Size(90, 20);
            this.tbLobeFeedrate.TabIndex = 1;
            //
            // cbLobeFeedrateUnits
            //
            this.cbLobeFeedrateUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeFeedrateUnits.Items.AddRange(new object[] {
            "in/min",
            "in/tooth",
            "in/rev",
            "mm/min",
            "mm/tooth",
            "mm/rev"});
            this.cbLobeFeedrateUnits.Location = new System.Drawing.Point(172, 272);
            this.cbLobeFeedrateUnits.Name = "cbLobeFeedrateUnits";
            this.cbLobeFeedrateUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeFeedrateUnits.TabIndex = 2;
            //
            // lbCutDirection
            //
            this.lbCutDirection.Location = new System.Drawing.Point(4, 296);
            this.lbCutDirection.Name = "lbCutDirection";
            this.lbCutDirection.Size = new System.Drawing.Size(76, 20);
            this.lbCutDirection.Text = "Direction";
            //
            // tbLobeMillingDir
            //
            this.tbLobeMillingDir.Location = new System.Drawing.Point(78, 296);
            this.tbLobeMillingDir.Name = "tbLobeMillingDir";
            this.tbLobeMillingDir.Size = new System.Drawing.Size(90, 20);
            this.tbLobeMillingDir.TabIndex = 1;
            //
            // lbCutDirectionUnits
            //
            this.lbCutDirectionUnits.Location = new System.Drawing.Point(172, 296);
            this.lbCutDirectionUnits.Name = "lbCutDirectionUnits";
            this.lbCutDirectionUnits.Size = new System.Drawing.Size(68, 20);
            this.lbCutDirectionUnits.Text = "deg";
            //
            // trackLobeMillingDir
            //
            this.trackLobeMillingDir.Maximum = 3600;
            this.trackLobeMillingDir.Minimum = 1;
            this.trackLobeMillingDir.TickFrequency = 360;
            this.trackLobeMillingDir.Value = 1;
            this.trackLobeMillingDir.Location = new System.Drawing.Point(4, 320);
            this.trackLobeMillingDir.Name = "trackLobeMillingDir";
            this.trackLobeMillingDir.Size = new System.Drawing.Size(236, 45);
            this.trackLobeMillingDir.TabIndex = 0;
            //
            // cbLobeSweepDirs
            //
            this.cbLobeSweepDirs.Location = new System.Drawing.Point(4, 369);
            this.cbLobeSweepDirs.Name = "cbLobeSweepDirs";
            this.cbLobeSweepDirs.Size = new System.Drawing.Size(76, 20);
            this.cbLobeSweepDirs.TabIndex = 0;
            this.cbLobeSweepDirs.Text = "Sweep";
            this.cbLobeSweepDirs.Click += new System.EventHandler(this.rbLobeDOC_Click);
            //
            // lbLobeDirSteps
            //
            this.lbLobeDirSteps.Location = new System.Drawing.Point(78, 369);
            this.lbLobeDirSteps.Name = "lbLobeDirSteps";
            this.lbLobeDirSteps.Size = new System.Drawing.Size(90, 20);
            this.lbLobeDirSteps.Text = "Steps";
            //
            // tbLobeDirSteps
            //
            this.tbLobeDirSteps.Location = new System.Drawing.Point(172, 369);
            this.tbLobeDirSteps.Name = "tbLobeDirSteps";
            this.tbLobeDirSteps.Size = new System.Drawing.Size(68, 20);
            this.tbLobeDirSteps.TabIndex = 2;
            this.tbLobeDirSteps.Leave += new System.EventHandler(this.rbLobeDOC_Click);
            //
            // bnCurrentConditions
            //
            this.bnCurrentConditions.Location = new System.Drawing.Point(4, 393);
            this.bnCurrentConditions.Name = "bnCurrentConditions";
            this.bnCurrentConditions.Size = new System.Drawing.Size(236, 23);
            this.bnCurrentConditions.TabIndex = 0;
            this.bnCurrentConditions.Text = "Current Conditions";
            //
            // pnCurrentConditions
            //
            this.pnCurrentConditions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnCurrentConditions.Location = new System.Drawing.Point(4, 420);
            this.pnCurrentConditions.Name = "pnCurrentConditions";
            this.pnCurrentConditions.Size = new System.Drawing.Size(236, 4);
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(4, 444);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 20);
            this.label11.Text = "Speed";
            //
            // tbLobeCurSpeed
            //
            this.tbLobeCurSpeed.Location = new System.Drawing.Point(78, 444);
            this.tbLobeCurSpeed.Name = "tbLobeCurSpeed";
            this.tbLobeCurSpeed.Size = new System.Drawing.Size(90, 20);
            this.tbLobeCurSpeed.TabIndex = 1;
            //
            // cbLobeCurSpeedUnits
            //
            this.cbLobeCurSpeedUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeCurSpeedUnits.Items.AddRange(new object[] {
            "RPM",
            "SFM",
            "SMM"});
            this.cbLobeCurSpeedUnits.Location = new System.Drawing.Point(172, 444);
            this.cbLobeCurSpeedUnits.Name = "cbLobeCurSpeedUnits";
            this.cbLobeCurSpeedUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeCurSpeedUnits.TabIndex = 2;
            //
            // lbLobeCurDepthUnits
            //
            this.lbLobeCurDepthUnits.Location = new System.Drawing.Point(4, 468);
            this.lbLobeCurDepthUnits.Name = "lbLobeCurDepthUnits";
            this.lbLobeCurDepthUnits.Size = new System.Drawing.Size(76, 20);
            this.lbLobeCurDepthUnits.Text = "Depth";
            //
            // tbLobeCurDepth
            //
            this.tbLobeCurDepth.Location = new System.Drawing.Point(78, 468);
            this.tbLobeCurDepth.Name = "tbLobeCurDepth";
            this.tbLobeCurDepth.Size = new System.Drawing.Size(90, 20);
            this.tbLobeCurDepth.TabIndex = 1;
            //
            // cbLobeCurDepthUnits
            //
            this.cbLobeCurDepthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeCurDepthUnits.Items.AddRange(new object[] {
            "in",
            "mm"});
            this.cbLobeCurDepthUnits.Location = new System.Drawing.Point(172, 468);
            this.cbLobeCurDepthUnits.Name = "cbLobeCurDepthUnits";
            this.cbLobeCurDepthUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeCurDepthUnits.TabIndex = 2;
            //
            // lbLobeCurWidthUnits
            //
            this.lbLobeCurWidthUnits.Location = new System.Drawing.Point(4, 492);
            this.lbLobeCurWidthUnits.Name = "lbLobeCurWidthUnits";
            this.lbLobeCurWidthUnits.Size = new System.Drawing.Size(76, 20);
            this.lbLobeCurWidthUnits.Text = "Width";
            //
            // tbLobeCurWidth
            //
            this.tbLobeCurWidth.Location = new System.Drawing.Point(78, 492);
            this.tbLobeCurWidth.Name = "tbLobeCurWidth";
            this.tbLobeCurWidth.Size = new System.Drawing.Size(90, 20);
            this.tbLobeCurWidth.TabIndex = 1;
            //
            // cbLobeCurWidthUnits
            //
            this.cbLobeCurWidthUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeCurWidthUnits.Items.AddRange(new object[] {
            "in",
            "mm"});
            this.cbLobeCurWidthUnits.Location = new System.Drawing.Point(172, 492);
            this.cbLobeCurWidthUnits.Name = "cbLobeCurWidthUnits";
            this.cbLobeCurWidthUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeCurWidthUnits.TabIndex = 2;
            //
            // lbLobeCurFeedrateUnits
            //
            this.lbLobeCurFeedrateUnits.Location = new System.Drawing.Point(4, 516);
            this.lbLobeCurFeedrateUnits.Name = "lbLobeCurFeedrateUnits";
            this.lbLobeCurFeedrateUnits.Size = new System.Drawing.Size(76, 20);
            this.lbLobeCurFeedrateUnits.Text = "Feed";
            //
            // tbLobeCurFeedrate
            //
            this.tbLobeCurFeedrate.Location = new System.Drawing.Point(78, 516);
            this.tbLobeCurFeedrate.Name = "tbLobeCurFeedrate";
            this.tbLobeCurFeedrate.Size = new System.Drawing.Size(90, 20);
            this.tbLobeCurFeedrate.TabIndex = 1;
            //
            // cbLobeCurFeedrateUnits
            //
            this.cbLobeCurFeedrateUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLobeCurFeedrateUnits.Items.AddRange(new object[] {
            "in/min",
            "in/tooth",
            "in/rev",
            "mm/min",
            "mm/tooth",
            "mm/rev"});
            this.cbLobeCurFeedrateUnits.Location = new System.Drawing.Point(172, 516);
            this.cbLobeCurFeedrateUnits.Name = "cbLobeCurFeedrateUnits";
            this.cbLobeCurFeedrateUnits.Size = new System.Drawing.Size(68, 20);
            this.cbLobeCurFeedrateUnits.TabIndex = 2;
            //
            // ckShowCCPlot
            //
            this.ckShowCCPlot.Location = new System.Drawing.Point(4, 540);
            this.ckShowCCPlot.Name = "ckShowCCPlot";
            this.ckShowCCPlot.Size = new System.Drawing.Size(116, 20);
            this.ckShowCCPlot.TabIndex = 0;
            this.ckShowCCPlot.Text = "Show";
            //
            // bnLobeCC
            //
            this.bnLobeCC.Location = new System.Drawing.Point(124, 540);
            this.bnLobeCC.Name = "bnLobeCC";
            this.bnLobeCC.Size = new System.Drawing.Size(116, 23);
            this.bnLobeCC.TabIndex = 1;
            this.bnLobeCC.Text = "Apply";
            //
            // label18
            //
            this.label18.Location = new System.Drawing.Point(4, 567);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 20);
            this.label18.Text = "Blue Swarf";
            //
            // tbAskBlueSwarf
            //
            this.tbAskBlueSwarf.Location = new System.Drawing.Point(78, 567);
            this.tbAskBlueSwarf.Name = "tbAskBlueSwarf";
            this.tbAskBlueSwarf.Size = new System.Drawing.Size(90, 20);
            this.tbAskBlueSwarf.TabIndex = 1;
            //
            // bnAskBlueSwarf
            //
            this.bnAskBlueSwarf.Location = new System.Drawing.Point(172, 567);
            this.bnAskBlueSwarf.Name = "bnAskBlueSwarf";
            this.bnAskBlueSwarf.Size = new System.Drawing.Size(68, 23);
            this.bnAskBlueSwarf.TabIndex = 2;
            this.bnAskBlueSwarf.Text = "Ask";
            //
            // splitter1
            //
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(520, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 600);
            this.splitter1.TabStop = false;
            //
            // GraphMenu
            //
            this.GraphMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuZoomExtents,
            this.menuZoomPrevious,
            this.menuToggleGrid});
            this.GraphMenu.Name = "GraphMenu";
            this.GraphMenu.Size = new System.Drawing.Size(160, 70);
            //
            // menuZoomExtents
            //
            this.menuZoomExtents.Name = "menuZoomExtents";
            this.menuZoomExtents.Size = new System.Drawing.Size(160, 22);
            this.menuZoomExtents.Text = "Zoom Extents";
            this.menuZoomExtents.Click += new System.EventHandler(this.menuZoomExtents_Click);
            //
            // menuZoomPrevious
            //
            this.menuZoomPrevious.Name = "menuZoomPrevious";
            this.menuZoomPrevious.Size = new System.Drawing.Size(160, 22);
            this.menuZoomPrevious.Text = "Zoom Previous";
            this.menuZoomPrevious.Click += new System.EventHandler(this.menuZoomPrevious_Click);
            //
            // menuToggleGrid
            //
            this.menuToggleGrid.Name = "menuToggleGrid";
            this.menuToggleGrid.Size = new System.Drawing.Size(160, 22);
            this.menuToggleGrid.Text = "Toggle Grid";
            this.menuToggleGrid.Click += new System.EventHandler(this.menuToggleGrid_Click);
            //
            // toolTipCursor
            //
            this.toolTipCursor.Active = false;
            //
            // IxmeLiaPlot
            //
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tabControl1);
            this.Name = "IxmeLiaPlot";
            this.Size = new System.Drawing.Size(824, 600);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MaxPlotClass_Paint);
            this.tabControl1.ResumeLayout(false);
            this.GraphMenu.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabLegend.ResumeLayout(false);
            this.tabRange.ResumeLayout(false);
            this.tabCursors.ResumeLayout(false);
            this.tabSigProp.ResumeLayout(false);
            this.tabHarmonic.ResumeLayout(false);
            this.tabFFT.ResumeLayout(false);
            this.tabTxfMeas.ResumeLayout(false);
            this.tabTxfPractice.ResumeLayout(false);
            this.tabModal.ResumeLayout(false);
            this.tabStabilityDOC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeWidthOfCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeMillingDir)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
