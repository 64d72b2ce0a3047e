/*
 * Runs a modal curve-fit dialog around an IxmeLiaPlot that shows measured frequency-response pairs
 * and red fitted responses for six targets chosen by Direction. Directions 0 and 1 use Txf.Modes,
 * 10 and 11 use Txf.ArtifactDirect, and 12 and 13 use Txf.ArtifactCross, each with X and Y mode
 * arrays plus lower and upper residual shapes. The Shown handler builds the graphs in magnitude or
 * real/imaginary form, and AddModalFitToPlot recomputes every fit series from the stored modes.
 * ModesToPlot and ModesFromPlot pass mode arrays between the plot and Txf, so the plot's modes
 * must be stored before Direction changes, as rbX_Click and rbY_Click do. The auto-fit and re-fit
 * buttons run the fitting routines and, for artifact data, chain a direct fit into a cross fit
 * seeded from the direct result.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Callers must set Prefs, Txf and Direction before the form is shown, because the Shown
    /// handler reads all three and Direction picks which series and mode sets are used.
    /// </summary>
    public class DlgRcsaCurveFit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the unit choice (MetricUnits == 1 means m/N) and the per-series line styles
        /// read when the graphs are built.
        /// </summary>
        public TxfPreferenceParams Prefs;
        /// <summary>
        /// Holds the mode sets, the stability frequency bands and the machine type; fits write
        /// their results into it in place.
        /// </summary>
        public TXF Txf;
        /// <summary>
        /// The tens digit selects the group (0 relative, 10 artifact) and the ones digit the pair:
        /// 0 X, 1 Y, 2 cross X, 3 cross Y. Direction % 10 indexes the stability band arrays and
        /// picks the active fit pair.
        /// </summary>
        public int Direction;
        public IxmeLiaPlot ixmeLiaPlot1;
        public System.Windows.Forms.RadioButton rbX;
        public System.Windows.Forms.RadioButton rbY;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Hidden in the designer; code checks it to switch to the cross X view, and its click is
        /// routed to rbX_Click, as rbYC's is to rbY_Click.
        /// </summary>
        public System.Windows.Forms.RadioButton rbXC;
        public System.Windows.Forms.RadioButton rbYC;
        /// <summary>
        /// Red wait banner made visible while the cross fitting loops run.
        /// </summary>
        private System.Windows.Forms.Label lbMessage;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The plot's modal buttons and its ModalUpdate event are wired here because those controls
        /// belong to the plot, and the plot's tab set is cut down to the modal, range and legend
        /// pages.
        /// </summary>
        public DlgRcsaCurveFit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Get Modal Fit plot settings
            //
            ixmeLiaPlot1.bnModalAutoFit.Click += new EventHandler(this.bnModalAutoFit_Click);
            ixmeLiaPlot1.bnModalReFit.Click += new EventHandler(this.bnModalReFit_Click);
            ixmeLiaPlot1.ModalUpdate += new EventHandler(this.ModeShapeChanged);
            ixmeLiaPlot1.rbModalMag.Click += new EventHandler(this.RcsaCurveFitChangePlot);
            ixmeLiaPlot1.rbModalReal.Click += new EventHandler(this.RcsaCurveFitChangePlot);
            ixmeLiaPlot1.bnModalDeleteAll.Click += new EventHandler(this.bnModalDeleteAll_Click);
            // Layout is suspended while the page set is rebuilt so the tab control lays out once,
            // and the modal tab is selected only after ResumeLayout.
            ixmeLiaPlot1.tabControl1.SuspendLayout();
            ixmeLiaPlot1.tabControl1.TabPages.Clear();
            ixmeLiaPlot1.tabControl1.TabPages.Add(ixmeLiaPlot1.tabModal);
            ixmeLiaPlot1.tabControl1.TabPages.Add(ixmeLiaPlot1.tabRange);
            ixmeLiaPlot1.tabControl1.TabPages.Add(ixmeLiaPlot1.tabLegend);
            ixmeLiaPlot1.tabControl1.ResumeLayout();
            ixmeLiaPlot1.tabControl1.SelectedTab = ixmeLiaPlot1.tabModal;
            ixmeLiaPlot1.LinkXAxes = 1;
        }

        /// <summary>
        /// Rebuilds the whole view through the Shown handler. It is wired to the magnitude and real
        /// buttons and called after every direction switch, so the graphs always match rbModalMag
        /// and Direction.
        /// </summary>
        public void RcsaCurveFitChangePlot(object sender, EventArgs e)
        {
            DlgRcsaCurveFit_Shown(null, null);
        }

        /// <summary>
        /// Raised by the plot after modes are edited there: the edited array is stored into the
        /// active Txf set first, then the fit is recomputed from that set, so this order must be
        /// kept.
        /// </summary>
        private void ModeShapeChanged(object sender, EventArgs e)
        {
            ModesFromPlot();
            AddModalFitToPlot();
        }

        /// <summary>
        /// Sets the fitting band, then builds one graph of magnitudes or two graphs of real and
        /// imaginary parts, marks the series for the current Direction as active and the rest
        /// inactive, ranges the y axes over the band and finally overlays the fit.
        /// </summary>
        private void DlgRcsaCurveFit_Shown(object sender, System.EventArgs e)
        {
            int i, j;
            double freqMin, freqMax;
            // Both factors stay 1 for metric; otherwise 175.127 converts m/N to in/lb, matching
            // the axis titles set below.
            double KmtoLb = 1;
            double KtoLb = 1;
            RangeStruct Range, R2;
            ixmeLiaPlot1.MetricUnits = Prefs.MetricUnits;
            // The band comes from Txf.Stability for Direction % 10 and is pushed to the plot so
            // GraphComputeRange below can read it back.
            GetFreqs(Direction, out freqMin, out freqMax);
            ixmeLiaPlot1.ModalFreqMin = freqMin;
            ixmeLiaPlot1.ModalFreqMax = freqMax;
            //
            // Now determine if magnitude or real/imaginary
            //
            if (ixmeLiaPlot1.rbModalMag.Checked == true)
            {
                // Magnitude view uses a single graph; the title tells relative data (Direction
                // below 10) from artifact data.
                ixmeLiaPlot1.SetGraphCount(1);
                if (Direction < 10)
                    ixmeLiaPlot1.G[0].Title = "Relative FRF Curve Fit";
                else
                    ixmeLiaPlot1.G[0].Title = "RCSA Artifact Curve Fit";
                ixmeLiaPlot1.G[0].XTitle = "Frequency (Hz)";
                ixmeLiaPlot1.G[0].XAxisFormat = 0;
                if (Prefs.MetricUnits == 1)
                {
                    ixmeLiaPlot1.G[0].YTitle = "Flexibility, m/N";
                    KmtoLb = 1;
                }
                else
                {
                    ixmeLiaPlot1.G[0].YTitle = "Flexibility, in/lb";
                    KmtoLb = 175.127;
                }
                // One buffer, sized from series 0, is refilled for each pair, so every measured
                // series is read for that many points.
                double[] mag = new double[ixmeLiaPlot1.S[0].YData.Length];
                if (Direction < 10)
                {
                    // Relative pairs sit at 24/25 and 26/27 (j*2 and j*2+1 for j = 12, 13); their
                    // magnitudes go to series 40 and 41, and the pair with j - 12 equal to
                    // Direction is the active one.
                    for (j = 12; j <= 13; j++)
                    {
                        // Magnitude is sqrt(re² + im²): for re 3 and im 4 it gives 5.
                        for (i = 0; i < mag.Length; i++)
                            mag[i] = Math.Sqrt(Math.Pow(ixmeLiaPlot1.S[j * 2].YData[i], 2.0) + Math.Pow(ixmeLiaPlot1.S[j * 2 + 1].YData[i], 2.0));
                        ixmeLiaPlot1.SetSeriesData(28 + j, null, mag,
                            0.0, 0.0, ixmeLiaPlot1.S[0].XScale, KmtoLb);
                        ixmeLiaPlot1.SetSeriesName(28 + j, TxfLabel.DataSeries(
                            Txf.P.MachineType, j * 2).Remove(0, 5));
                        ixmeLiaPlot1.SetSeriesLook(28 + j, 0,
                            Color.Blue, 1, Color.Black);
                        if (j - 12 == Direction)
                            ixmeLiaPlot1.GraphAddSeries(0, 28 + j, true, 0);
                        else
                            ixmeLiaPlot1.GraphAddSeries(0, 28 + j, false, 0);
                        // The unit factor is also recorded on the measured real series itself.
                        ixmeLiaPlot1.S[j * 2].YScale = KmtoLb;
                    }
                }
                else
                {
                    // Artifact data are four pairs at 0/1 through 6/7 (direct X, direct Y, cross
                    // X, cross Y, as GetDataSeries maps them); magnitudes go to 28 to 31, and pair
                    // j is active when j + 10 equals Direction, so Direction 12 highlights series
                    // 30.
                    for (j = 0; j < 4; j++)
                    {
                        for (i = 0; i < mag.Length; i++)
                            mag[i] = Math.Sqrt(Math.Pow(ixmeLiaPlot1.S[j * 2].YData[i], 2.0) + Math.Pow(ixmeLiaPlot1.S[j * 2 + 1].YData[i], 2.0));
                        ixmeLiaPlot1.SetSeriesData(28 + j, null, mag,
                            0.0, 0.0, ixmeLiaPlot1.S[0].XScale, KmtoLb);
                        ixmeLiaPlot1.SetSeriesName(28 + j, TxfLabel.DataSeries(
                            Txf.P.MachineType, j * 2).Remove(0, 5));
                        ixmeLiaPlot1.SetSeriesLook(28 + j, 0,
                            Color.Blue, 1, Color.Black);
                        if (j + 10 == Direction)
                            ixmeLiaPlot1.GraphAddSeries(0, 28 + j, true, 0);
                        else
                            ixmeLiaPlot1.GraphAddSeries(0, 28 + j, false, 0);
                        ixmeLiaPlot1.S[j * 2].YScale = KmtoLb;
                    }
                }
            }
            else
            {
                // Real parts go on graph 0 and imaginary parts on graph 1, and both graphs share
                // one title.
                ixmeLiaPlot1.SetGraphCount(2);
                if (Direction < 10)
                    ixmeLiaPlot1.G[0].Title = "Relative FRF Curve Fit";
                else
                    ixmeLiaPlot1.G[0].Title = "RCSA Artifact Curve Fit";
                ixmeLiaPlot1.G[1].Title = ixmeLiaPlot1.G[0].Title;
                ixmeLiaPlot1.G[0].XTitle = "Frequency (Hz)";
                ixmeLiaPlot1.G[1].XTitle = "Frequency (Hz)";
                ixmeLiaPlot1.G[0].XAxisFormat = 1;
                ixmeLiaPlot1.G[1].XAxisFormat = 1;
                if (Prefs.MetricUnits == 1)
                {
                    ixmeLiaPlot1.G[0].YTitle = "Real, m/N";
                    ixmeLiaPlot1.G[1].YTitle = "Imaginary, m/N";
                    KmtoLb = 1;
                    KtoLb = 1;
                }
                else
                {
                    ixmeLiaPlot1.G[0].YTitle = "Real, in/lb";
                    ixmeLiaPlot1.G[1].YTitle = "Imaginary, in/lb";
                    KmtoLb = 175.127;
                    KtoLb = 175.127;
                }
                if (Direction < 10)
                {
                    // In this view the measured pairs themselves are plotted rather than
                    // magnitudes: real series j*2 on graph 0 and imaginary series j*2+1 on graph
                    // 1.
                    for (j = 12; j <= 13; j++)
                    {
                        ixmeLiaPlot1.SetSeriesName(j * 2,
                            TxfLabel.DataSeries(Txf.P.MachineType, j * 2));
                        ixmeLiaPlot1.SetSeriesLook(j * 2,
                            Prefs.PlotSeries[j * 2].LineType,
                            Prefs.PlotSeries[j * 2].LineColor,
                            Prefs.PlotSeries[j * 2].LineThickness,
                            Prefs.PlotSeries[j * 2].FillColor);
                        ixmeLiaPlot1.SetSeriesLook(j * 2, 0,
                            Color.Blue, 1, Color.Black);
                        ixmeLiaPlot1.SetSeriesName(j * 2 + 1,
                            TxfLabel.DataSeries(Txf.P.MachineType, j * 2 + 1));
                        ixmeLiaPlot1.SetSeriesLook(j * 2 + 1,
                            Prefs.PlotSeries[j * 2 + 1].LineType,
                            Prefs.PlotSeries[j * 2 + 1].LineColor,
                            Prefs.PlotSeries[j * 2 + 1].LineThickness,
                            Prefs.PlotSeries[j * 2 + 1].FillColor);
                        ixmeLiaPlot1.SetSeriesLook(j * 2 + 1, 0,
                            Color.Blue, 1, Color.Black);
                        if (j - 12 == Direction)
                        {
                            ixmeLiaPlot1.GraphAddSeries(0, j * 2, true, 0);
                            ixmeLiaPlot1.GraphAddSeries(1, j * 2 + 1, true, 0);
                        }
                        else
                        {
                            ixmeLiaPlot1.GraphAddSeries(0, j * 2, false, 0);
                            ixmeLiaPlot1.GraphAddSeries(1, j * 2 + 1, false, 0);
                        }
                        ixmeLiaPlot1.S[j * 2].YScale = KmtoLb;
                        ixmeLiaPlot1.S[j * 2 + 1].YScale = KtoLb;
                    }
                }
                else
                {
                    // The same layout applies to the four artifact pairs, with pair j active when
                    // j + 10 equals Direction.
                    for (j = 0; j < 4; j++)
                    {
                        ixmeLiaPlot1.SetSeriesName(j * 2,
                            TxfLabel.DataSeries(Txf.P.MachineType, j * 2));
                        ixmeLiaPlot1.SetSeriesLook(j * 2,
                            Prefs.PlotSeries[j * 2].LineType,
                            Prefs.PlotSeries[j * 2].LineColor,
                            Prefs.PlotSeries[j * 2].LineThickness,
                            Prefs.PlotSeries[j * 2].FillColor);
                        ixmeLiaPlot1.SetSeriesLook(j * 2, 0,
                            Color.Blue, 1, Color.Black);
                        ixmeLiaPlot1.SetSeriesName(j * 2 + 1,
                            TxfLabel.DataSeries(Txf.P.MachineType, j * 2 + 1));
                        ixmeLiaPlot1.SetSeriesLook(j * 2 + 1,
                            Prefs.PlotSeries[j * 2 + 1].LineType,
                            Prefs.PlotSeries[j * 2 + 1].LineColor,
                            Prefs.PlotSeries[j * 2 + 1].LineThickness,
                            Prefs.PlotSeries[j * 2 + 1].FillColor);
                        ixmeLiaPlot1.SetSeriesLook(j * 2 + 1, 0,
                            Color.Blue, 1, Color.Black);
                        if (j + 10 == Direction)
                        {
                            ixmeLiaPlot1.GraphAddSeries(0, j * 2, true, 0);
                            ixmeLiaPlot1.GraphAddSeries(1, j * 2 + 1, true, 0);
                        }
                        else
                        {
                            ixmeLiaPlot1.GraphAddSeries(0, j * 2, false, 0);
                            ixmeLiaPlot1.GraphAddSeries(1, j * 2 + 1, false, 0);
                        }
                        ixmeLiaPlot1.S[j * 2].YScale = KmtoLb;
                        ixmeLiaPlot1.S[j * 2 + 1].YScale = KtoLb;
                    }
                }
            }
            // Ranges are computed only between ModalFreqMin and ModalFreqMax, so the y axes fit
            // the band being fitted rather than the whole record.
            ixmeLiaPlot1.GraphComputeRange(0, out Range, ixmeLiaPlot1.ModalFreqMin, ixmeLiaPlot1.ModalFreqMax);
            ixmeLiaPlot1.GraphComputeRange(1, out R2, ixmeLiaPlot1.ModalFreqMin, ixmeLiaPlot1.ModalFreqMax);
            ixmeLiaPlot1.GraphSetRange(0, (int)RangeAdjType.NewRange, Range);
            ixmeLiaPlot1.GraphSetRange(1, (int)RangeAdjType.NewRange, R2);
            //
            // Now plot fit if any
            //
            AddModalFitToPlot();
        }

        /// <summary>
        /// Recomputes the fitted response for every mode set in the current group (two sets for
        /// relative data, four for artifact data) into series 76 to 83, names and colours them, and
        /// adds them to the graphs with only the pair for Direction % 10 active.
        /// </summary>
        private void AddModalFitToPlot()
        {
            int i, j;
            int nSeries;
            int k;
            double df = ixmeLiaPlot1.S[0].XScale;
            //
            // First, re-allocate fit data array each time this is called.
            // 
            k = ixmeLiaPlot1.S[0].YData.Length * 2;
            for (j = 76; j <= 83; j++)
                ixmeLiaPlot1.S[j].YData = new double[k];
            //
            // Now carry out calculation to compute modal data according to graph count and curve fit data.
            //
            ModesToPlot();
            int startSeries;
            // Relative group: the X and Y fits fill 76/77 and 78/79, and their names are taken
            // from data series 24 onward.
            if (Direction < 10)
            {
                nSeries = 2;
                startSeries = 24;
                ModalParams.CalcFRF(Txf.Modes.XModes, Txf.Modes.XLower, Txf.Modes.XUpper,
                    ixmeLiaPlot1.S[76].YData, ixmeLiaPlot1.S[77].YData, df, 0.0, 1000000.0);
                ModalParams.CalcFRF(Txf.Modes.YModes, Txf.Modes.YLower, Txf.Modes.YUpper,
                    ixmeLiaPlot1.S[78].YData, ixmeLiaPlot1.S[79].YData, df, 0.0, 1000000.0);
            }
            else
            {
                // Artifact group: direct X, direct Y, cross X and cross Y fill 76/77, 78/79, 80/81
                // and 82/83, named from data series 0 onward in the same order as the measured
                // pairs.
                nSeries = 4;
                startSeries = 0;
                ModalParams.CalcFRF(Txf.ArtifactDirect.XModes, Txf.ArtifactDirect.XLower, Txf.ArtifactDirect.XUpper,
                    ixmeLiaPlot1.S[76].YData, ixmeLiaPlot1.S[77].YData, df, 0.0, 1000000.0);
                ModalParams.CalcFRF(Txf.ArtifactDirect.YModes, Txf.ArtifactDirect.YLower, Txf.ArtifactDirect.YUpper,
                    ixmeLiaPlot1.S[78].YData, ixmeLiaPlot1.S[79].YData, df, 0.0, 1000000.0);
                ModalParams.CalcFRF(Txf.ArtifactCross.XModes, Txf.ArtifactCross.XLower, Txf.ArtifactCross.XUpper,
                    ixmeLiaPlot1.S[80].YData, ixmeLiaPlot1.S[81].YData, df, 0.0, 1000000.0);
                ModalParams.CalcFRF(Txf.ArtifactCross.YModes, Txf.ArtifactCross.YLower, Txf.ArtifactCross.YUpper,
                    ixmeLiaPlot1.S[82].YData, ixmeLiaPlot1.S[83].YData, df, 0.0, 1000000.0);
            }
            //
            // Add colors and names
            //
            for (j = 0; j < nSeries * 2; j++)
            {
                // Example: j = 1 with startSeries 24 names series 77 "Fit (...)" after data series
                // 25.
                ixmeLiaPlot1.SetSeriesName(76 + j, "Fit (" +
                    TxfLabel.DataSeries(Txf.P.MachineType, j +
                    startSeries) + ")");
                // Series 76 to 79 are drawn at width 2 and 80 to 83 at width 1.
                if (j < 4)
                    ixmeLiaPlot1.SetSeriesLook(76 + j,
                        0, Color.Red, 2, Color.Black);
                else
                    ixmeLiaPlot1.SetSeriesLook(76 + j,
                        0, Color.Red, 1, Color.Black);
                // Fit series take series 0's frequency step and y scale, so they share the axes
                // with the data.
                ixmeLiaPlot1.S[76 + j].XScale = ixmeLiaPlot1.S[0].XScale;
                ixmeLiaPlot1.S[76 + j].YScale = ixmeLiaPlot1.S[0].YScale;
            }
            //
            // Now plot fit 
            //
            if (ixmeLiaPlot1.rbModalMag.Checked == true)
            {
                // In magnitude view each real fit series is overwritten in place with sqrt(re² +
                // im²) and only that series goes on graph 0; the imaginary series is not plotted.
                for (j = 0; j < nSeries; j++)
                {
                    for (k = 0; k < ixmeLiaPlot1.S[(76 + j * 2)].YData.Length; k++)
                        ixmeLiaPlot1.S[(76 + j * 2)].YData[k] = Math.Sqrt(Math.Pow(ixmeLiaPlot1.S[(76 + j * 2)].YData[k], 2.0) + Math.Pow(ixmeLiaPlot1.S[(77 + j * 2)].YData[k], 2.0));
                    // Direction % 10 picks the active pair: 0 or 10 gives j = 0, and 13 gives j =
                    // 3 (series 82).
                    if ((Direction % 10) == j)
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + j * 2, true, 0);
                    else
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + j * 2, false, 0);
                }
                ixmeLiaPlot1.G[0].RedrawAll = true;
                ixmeLiaPlot1.G[0].GraphBox.Invalidate();
            }
            else
            {
                for (j = 0; j < nSeries; j++)
                {
                    if ((Direction % 10) == j)
                    {
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + j * 2, true, 0);
                        ixmeLiaPlot1.GraphAddSeries(1, 77 + j * 2, true, 0);
                    }
                    else
                    {
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + j * 2, false, 0);
                        ixmeLiaPlot1.GraphAddSeries(1, 77 + j * 2, false, 0);
                    }
                }
                ixmeLiaPlot1.G[0].RedrawAll = true;
                ixmeLiaPlot1.G[1].RedrawAll = true;
                ixmeLiaPlot1.G[0].GraphBox.Invalidate();
                ixmeLiaPlot1.G[1].GraphBox.Invalidate();
            }
            ixmeLiaPlot1.RedrawAll(true);
        }

        /// <summary>
        /// The band is read from Txf.Stability at index Direction % 10, taken from the Direction
        /// field rather than Dir, so Direction 12 reads index 2.
        /// </summary>
        public void GetFreqs(int Dir, out double FMin, out double FMax)
        {
            FMin = Txf.Stability.FreqMin[Direction % 10];
            FMax = Txf.Stability.FreqMax[Direction % 10];
        }

        /// <summary>
        /// Maps a direction to the index of its measured real series, with the imaginary part at
        /// the next index; any other value falls back to 24, the relative X pair.
        /// </summary>
        public int GetDataSeries(int Dir)
        {
            switch (Dir)
            {
                case 0:
                    return 12 * 2;
                case 1:
                    return 13 * 2;
                case 10:
                    return 0;
                case 11:
                    return 2;
                case 12:
                    return 4;
                case 13:
                    return 6;
            }
            return 12 * 2;
        }

        /// <summary>
        /// Returns the mode array and residual shapes stored for Dir; any value outside the six
        /// known directions returns the relative X set.
        /// </summary>
        private void GetActiveMode(int Dir, out ModeShape[] Modes, out ModeShape Lower, out ModeShape Upper)
        {
            switch (Dir)
            {
                case 0:
                    Modes = Txf.Modes.XModes;
                    Lower = Txf.Modes.XLower;
                    Upper = Txf.Modes.XUpper;
                    return;
                case 1:
                    Modes = Txf.Modes.YModes;
                    Lower = Txf.Modes.YLower;
                    Upper = Txf.Modes.YUpper;
                    return;
                case 10:
                    Modes = Txf.ArtifactDirect.XModes;
                    Lower = Txf.ArtifactDirect.XLower;
                    Upper = Txf.ArtifactDirect.XUpper;
                    return;
                case 11:
                    Modes = Txf.ArtifactDirect.YModes;
                    Lower = Txf.ArtifactDirect.YLower;
                    Upper = Txf.ArtifactDirect.YUpper;
                    return;
                case 12:
                    Modes = Txf.ArtifactCross.XModes;
                    Lower = Txf.ArtifactCross.XLower;
                    Upper = Txf.ArtifactCross.XUpper;
                    return;
                case 13:
                    Modes = Txf.ArtifactCross.YModes;
                    Lower = Txf.ArtifactCross.YLower;
                    Upper = Txf.ArtifactCross.YUpper;
                    return;
            }
            Modes = Txf.Modes.XModes;
            Lower = Txf.Modes.XLower;
            Upper = Txf.Modes.XUpper;
            return;
        }

        /// <summary>
        /// Puts Modes on the plot and redraws, then stores the array and both residual shapes into
        /// the Txf set for Dir, so plot and Txf refer to the same array. Unknown values write the
        /// relative X set.
        /// </summary>
        private void SetActiveMode(int Dir, ModeShape[] Modes, ModeShape Lower, ModeShape Upper)
        {
            ixmeLiaPlot1.Modes = Modes;
            ixmeLiaPlot1.RedrawAll(true);
            switch (Dir)
            {
                case 0:
                    Txf.Modes.XModes = Modes;
                    Txf.Modes.XLower = Lower;
                    Txf.Modes.XUpper = Upper;
                    return;
                case 1:
                    Txf.Modes.YModes = Modes;
                    Txf.Modes.YLower = Lower;
                    Txf.Modes.YUpper = Upper;
                    return;
                case 10:
                    Txf.ArtifactDirect.XModes = Modes;
                    Txf.ArtifactDirect.XLower = Lower;
                    Txf.ArtifactDirect.XUpper = Upper;
                    return;
                case 11:
                    Txf.ArtifactDirect.YModes = Modes;
                    Txf.ArtifactDirect.YLower = Lower;
                    Txf.ArtifactDirect.YUpper = Upper;
                    return;
                case 12:
                    Txf.ArtifactCross.XModes = Modes;
                    Txf.ArtifactCross.XLower = Lower;
                    Txf.ArtifactCross.XUpper = Upper;
                    return;
                case 13:
                    Txf.ArtifactCross.YModes = Modes;
                    Txf.ArtifactCross.YLower = Lower;
                    Txf.ArtifactCross.YUpper = Upper;
                    return;
            }
            Txf.Modes.XModes = Modes;
            Txf.Modes.XLower = Lower;
            Txf.Modes.XUpper = Upper;
        }

        /// <summary>
        /// Clears the active set; for artifact direct X or Y the matching cross set (Direction + 2)
        /// is cleared too, because cross fits are seeded from the direct ones.
        /// </summary>
        private void bnModalDeleteAll_Click(object sender, EventArgs e)
        {
            SetActiveMode(Direction, null, new ModeShape() { }, new ModeShape() { });
            if (Direction == 10 || Direction == 11)
                SetActiveMode(Direction + 2, null, new ModeShape() { }, new ModeShape() { });
            AddModalFitToPlot();
        }

        /// <summary>
        /// Clears the active set (and its cross set for 10 or 11) and runs the quality-of-fit
        /// dialog for directions below 12. For artifact data it then seeds and optimizes the cross
        /// fit and returns to the direct view.
        /// </summary>
        private void bnModalAutoFit_Click(object sender, EventArgs e)
        {
            int i;
            ModeShape[] Modes = null;
            ModeShape Lower;
            ModeShape Upper;
            Lower = new ModeShape() { };
            Upper = new ModeShape() { };
            SetActiveMode(Direction, null, new ModeShape() { }, new ModeShape() { });
            if (Direction == 10 || Direction == 11)
                SetActiveMode(Direction + 2, null, new ModeShape() { }, new ModeShape() { });
            // The legend tab is shown while fitting runs, and the modal tab is restored at the
            // end.
            ixmeLiaPlot1.tabControl1.SelectedTab = ixmeLiaPlot1.tabLegend;
            double freqMin, freqMax;
            GetFreqs(Direction, out freqMin, out freqMax);
            ixmeLiaPlot1.ModalFreqMin = freqMin;
            ixmeLiaPlot1.ModalFreqMax = freqMax;
            if (Direction < 12)
            {
                // The dialog starts from null modes and empty residual shapes; FitType is 0 for
                // relative data and 1 for artifact data.
                DlgQualityOfFit dlg = new DlgQualityOfFit();
                dlg.FreqMin = freqMin;
                dlg.FreqMax = freqMax;
                dlg.Prefs = Prefs;
                dlg.Stability = Txf.Stability;
                if (Direction < 10)
                    dlg.FitType = 0;
                else
                    dlg.FitType = 1;
                dlg.DModes = Modes;
                dlg.LowerRes = Lower;
                dlg.UpperRes = Upper;
                dlg.RealData = ixmeLiaPlot1.S[GetDataSeries(Direction)].YData;
                dlg.ImagData = ixmeLiaPlot1.S[GetDataSeries(Direction) + 1].YData;
                // The coherence series is (Direction % 10) * 2 + 12, which is 12 for X and 14 for
                // Y.
                dlg.CohData = ixmeLiaPlot1.S[((Direction % 10) * 2 + 12)].YData;
                dlg.XScale = ixmeLiaPlot1.S[GetDataSeries(Direction)].XScale;
                // ShowDialog blocks until the dialog closes; its modes and residuals then become
                // the active set and the fit is redrawn.
                dlg.ShowDialog();
                Modes = dlg.DModes;
                Lower = dlg.LowerRes;
                Upper = dlg.UpperRes;
                SetActiveMode(Direction, Modes, Lower, Upper);
                dlg.Dispose();
                AddModalFitToPlot();
            }
            // prev keeps the starting view, because the cross switch below moves Direction to 12
            // or 13.
            int prev = Direction;
            // The cross fit runs only when the cross pair holds a nonzero value and the dialog
            // returned modes.
            if (Direction == 10 || Direction == 11)
            {
                //
                // Check if artifact cross was actually measured
                //
                if (HasData(ixmeLiaPlot1.S[(GetDataSeries(Direction + 2))].YData) == true && Modes != null)
                {
                    // Checking rbXC and calling rbX_Click stores the plot's modes into the direct
                    // set and sets Direction to 12; the Y branch sets 13 in the same way.
                    if (Direction == 10)
                    {
                        rbXC.Checked = true;
                        rbX_Click(rbXC, null);
                    }
                    if (Direction == 11)
                    {
                        rbYC.Checked = true;
                        rbY_Click(rbYC, null);
                    }
                    ixmeLiaPlot1.RedrawAll(true);
                    ixmeLiaPlot1.Invalidate();
                    ixmeLiaPlot1.Update();
                }
            }
            if (Direction == 12 || Direction == 13)
            {
                // Cross modes start as an element-by-element copy of the artifact direct fit, held
                // in a new array. The band is read again, so a cross fit started from 10 or 11 uses
                // the cross band.
                GetFreqs(Direction, out freqMin, out freqMax);
                if (Direction == 12)
                {
                    // ArtifactDirect.XModes must be non-null here because its Length is read; on
                    // the path from 10 the check above guaranteed this.
                    Txf.ArtifactCross.XModes = new ModeShape[Txf.ArtifactDirect.XModes.Length];
                    for (i = 0; i < Txf.ArtifactDirect.XModes.Length; i++)
                        Txf.ArtifactCross.XModes[i] = Txf.ArtifactDirect.XModes[i];
                    Txf.ArtifactCross.XLower = Txf.ArtifactDirect.XLower;
                    Txf.ArtifactCross.XUpper = Txf.ArtifactDirect.XUpper;
                    lbMessage.Text = "Fitting X-Direction Cross Modes. Please wait...";
                }
                if (Direction == 13)
                {
                    Txf.ArtifactCross.YModes = new ModeShape[Txf.ArtifactDirect.YModes.Length];
                    for (i = 0; i < Txf.ArtifactDirect.YModes.Length; i++)
                        Txf.ArtifactCross.YModes[i] = Txf.ArtifactDirect.YModes[i];
                    Txf.ArtifactCross.YLower = Txf.ArtifactDirect.YLower;
                    Txf.ArtifactCross.YUpper = Txf.ArtifactDirect.YUpper;
                    lbMessage.Text = "Fitting Y-Direction Cross Modes. Please wait...";
                }
                // The banner is shown and the form repainted with Update, because the loop below
                // runs on the UI thread and no paint would happen until it ends.
                lbMessage.Visible = true;
                this.Invalidate();
                this.Update();
                // Ten rounds of redraw plus Optimize, each Optimize making ten solver passes, give
                // 100 passes in all, and the plot is refreshed between rounds.
                for (i = 0; i < 10; i++)
                {
                    AddModalFitToPlot();
                    Optimize(freqMin, freqMax);
                }
                AddModalFitToPlot();
                lbMessage.Visible = false;
            }
            //
            // Click back to previous direction
            //
            if (prev == 10 && Direction == 12)
            {
                // Going back through rbX_Click stores the plot's modes into the cross set and sets
                // Direction to 12 - 2 = 10; for Y, 13 - 3 + 1 = 11.
                rbX.Checked = true;
                rbX_Click(rbX, null);
            }
            if (prev == 11 && Direction == 13)
            {
                rbY.Checked = true;
                rbY_Click(rbY, null);
            }
            AddModalFitToPlot();
            ixmeLiaPlot1.tabControl1.SelectedTab = ixmeLiaPlot1.tabModal;
        }

        /// <summary>
        /// Returns true at the first nonzero element; null, empty and all-zero arrays give false,
        /// which is how an unmeasured pair is detected.
        /// </summary>
        public bool HasData(double[] D)
        {
            if (D == null)
                return false;
            for (int i = 0; i < D.Length; i++)
                if (D[i] != 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Acts only for cross directions 12 and 13 when both cross data arrays are present; other
        /// directions return with nothing changed. Each call makes ten ModalParams.Optimize passes
        /// over the band, updating the cross mode array and residuals in Txf by ref.
        /// </summary>
        public void Optimize(double FMin, double FMax)
        {
            int i;
            if (Direction == 12 && ixmeLiaPlot1.S[4].YData != null && ixmeLiaPlot1.S[5].YData != null)
            {
                for (i = 0; i < 10; i++)
                    ModalParams.Optimize(ref Txf.ArtifactCross.XModes, ref Txf.ArtifactCross.XLower, ref Txf.ArtifactCross.XUpper, -1,
                        ixmeLiaPlot1.S[4].YData, ixmeLiaPlot1.S[5].YData, ixmeLiaPlot1.S[4].XScale, FMin, FMax, 10, 1.02, 1.05, 0);
            }
            if (Direction == 13 && ixmeLiaPlot1.S[6].YData != null && ixmeLiaPlot1.S[7].YData != null)
            {
                for (i = 0; i < 10; i++)
                    ModalParams.Optimize(ref Txf.ArtifactCross.YModes, ref Txf.ArtifactCross.YLower, ref Txf.ArtifactCross.YUpper, -1,
                        ixmeLiaPlot1.S[6].YData, ixmeLiaPlot1.S[7].YData, ixmeLiaPlot1.S[6].XScale, FMin, FMax, 10, 1.02, 1.05, 0);
            }
        }
        /// <summary>
        /// Seeds the cross set for Dir (12 or 13) from the direct fit and runs ten
        /// redraw-and-optimize rounds. Nothing happens when the cross pair is unmeasured or the
        /// direct modes for that axis are null.
        /// </summary>
        public void FitCross(int Dir)
        {
            if (HasData(ixmeLiaPlot1.S[GetDataSeries(Dir)].YData) == true && (Dir == 12 ? Txf.ArtifactDirect.XModes : Txf.ArtifactDirect.YModes) != null)
            {
                // Direction 2 or 3 matches no case in ModesFromPlot, so the view switch below does
                // not write the plot's modes back into any set. The band is read at index 2 for the
                // X cross and 3 for the Y cross.
                Direction = Dir % 10;
                int i;
                double freqMin = Txf.Stability.FreqMin[Direction];
                double freqMax = Txf.Stability.FreqMax[Direction];
                ixmeLiaPlot1.ModalFreqMin = freqMin;
                ixmeLiaPlot1.ModalFreqMax = freqMax;
                if (Dir == 12)
                {
                    // rbX_Click with rbXC sets Direction back to 12, so Optimize later sees a
                    // cross direction; rbY_Click with rbYC sets 13.
                    rbXC.Checked = true;
                    rbX_Click(rbXC, null);
                }
                if (Dir == 13)
                {
                    rbYC.Checked = true;
                    rbY_Click(rbYC, null);
                }
                ixmeLiaPlot1.RedrawAll(true);
                ixmeLiaPlot1.Invalidate();
                ixmeLiaPlot1.Update();
                if (Dir == 12)
                {
                    Txf.ArtifactCross.XModes = new ModeShape[Txf.ArtifactDirect.XModes.Length];
                    for (i = 0; i < Txf.ArtifactDirect.XModes.Length; i++)
                        Txf.ArtifactCross.XModes[i] = Txf.ArtifactDirect.XModes[i];
                    Txf.ArtifactCross.XLower = Txf.ArtifactDirect.XLower;
                    Txf.ArtifactCross.XUpper = Txf.ArtifactDirect.XUpper;
                    lbMessage.Text = "Fitting X-Direction Cross Modes. Please wait...";
                }
                if (Dir == 13)
                {
                    Txf.ArtifactCross.YModes = new ModeShape[Txf.ArtifactDirect.YModes.Length];
                    for (i = 0; i < Txf.ArtifactDirect.YModes.Length; i++)
                        Txf.ArtifactCross.YModes[i] = Txf.ArtifactDirect.YModes[i];
                    Txf.ArtifactCross.YLower = Txf.ArtifactDirect.YLower;
                    Txf.ArtifactCross.YUpper = Txf.ArtifactDirect.YUpper;
                    lbMessage.Text = "Fitting Y-Direction Cross Modes. Please wait...";
                }
                lbMessage.Visible = true;
                this.Invalidate();
                this.Update();
                // The same 10 × 10 solver passes are used as in the auto-fit path, with a redraw
                // between rounds.
                for (i = 0; i < 10; i++)
                {
                    AddModalFitToPlot();
                    Optimize(freqMin, freqMax);
                }
                AddModalFitToPlot();
                lbMessage.Visible = false;
            }
        }
        /// <summary>
        /// Points the plot at the stored array for Direction; values outside the six directions
        /// leave the plot's Modes as they were.
        /// </summary>
        public void ModesToPlot()
        {
            switch (Direction)
            {
                case 10:
                    ixmeLiaPlot1.Modes = Txf.ArtifactDirect.XModes;
                    return;

                case 11:
                    ixmeLiaPlot1.Modes = Txf.ArtifactDirect.YModes;
                    return;
                case 12:
                    ixmeLiaPlot1.Modes = Txf.ArtifactCross.XModes;
                    return;
                case 13:
                    ixmeLiaPlot1.Modes = Txf.ArtifactCross.YModes;
                    return;
                case 0:
                    ixmeLiaPlot1.Modes = Txf.Modes.XModes;
                    return;
                case 1:
                    ixmeLiaPlot1.Modes = Txf.Modes.YModes;
                    return;
            }
        }

        /// <summary>
        /// Stores the plot's current array as the set for Direction and must run before Direction
        /// changes, or edited modes land in the wrong set. Values outside the six directions store
        /// nothing.
        /// </summary>
        public void ModesFromPlot()
        {
            switch (Direction)
            {
                case 10:
                    Txf.ArtifactDirect.XModes = ixmeLiaPlot1.Modes;
                    return;
                case 11:
                    Txf.ArtifactDirect.YModes = ixmeLiaPlot1.Modes;
                    return;
                case 12:
                    Txf.ArtifactCross.XModes = ixmeLiaPlot1.Modes;
                    return;
                case 13:
                    Txf.ArtifactCross.YModes = ixmeLiaPlot1.Modes;
                    return;
                case 0:
                    Txf.Modes.XModes = ixmeLiaPlot1.Modes;
                    return;
                case 1:
                    Txf.Modes.YModes = ixmeLiaPlot1.Modes;
                    return;
            }
        }


        /// <summary>
        /// Improves the current fit without the dialog. Cross directions get five optimize rounds,
        /// relative directions iterate until the quality stops improving, and artifact direct
        /// directions hand off to FitCross for the matching cross set and then switch back.
        /// </summary>
        private void bnModalReFit_Click(object sender, EventArgs e)
        {
            int i;
            double Res1, Res2;
            // The button turns red while the work runs and its colour is restored at the end;
            // Update forces the repaint before the blocking work starts.
            Color col = ixmeLiaPlot1.bnModalReFit.BackColor;
            ixmeLiaPlot1.bnModalReFit.BackColor = Color.Red;
            ixmeLiaPlot1.bnModalReFit.Invalidate();
            ixmeLiaPlot1.bnModalReFit.Update();
            double freqMin, freqMax;
            GetFreqs(Direction, out freqMin, out freqMax);
            ixmeLiaPlot1.ModalFreqMin = freqMin;
            ixmeLiaPlot1.ModalFreqMax = freqMax;
            if (Direction == 12 || Direction == 13)
            {
                // Five rounds times the ten passes inside Optimize give 50 solver passes.
                for (i = 0; i < 5; i++)
                {
                    AddModalFitToPlot();
                    Optimize(freqMin, freqMax);
                }
            }
            if (Direction == 0 || Direction == 1)
            {
                ModeShape Lower, Upper;
                // The plot's Modes field is loaded through out, so the solver below works on the
                // plot's array directly.
                GetActiveMode(Direction, out ixmeLiaPlot1.Modes, out Lower, out Upper);
                // Res2 holds the previous quality value for the measured pair over the band.
                Res2 = ModalParams.QualityOfFit(ref ixmeLiaPlot1.Modes, ixmeLiaPlot1.S[GetDataSeries(Direction)].YData, ixmeLiaPlot1.S[GetDataSeries(Direction) + 1].YData, ixmeLiaPlot1.S[GetDataSeries(Direction)].XScale, freqMin, freqMax);
                // Up to 100 passes, with a check after every tenth (i = 9, 19, ...). Example:
                // 0.5200 then 0.5100 improves by 0.01 and continues, while 0.5100 then 0.50995
                // improves by only 0.00005 and stops.
                for (i = 0; i < 100; i++)
                {
                    ModalParams.Optimize(ref ixmeLiaPlot1.Modes, ref Lower, ref Upper, -1, ixmeLiaPlot1.S[GetDataSeries(Direction)].YData, ixmeLiaPlot1.S[GetDataSeries(Direction) + 1].YData, ixmeLiaPlot1.S[GetDataSeries(Direction)].XScale, freqMin, freqMax, 5, 1.010, 1.025, 0.100);
                    if ((i % 10) == 9)
                    {
                        AddModalFitToPlot();
                        Res1 = ModalParams.QualityOfFit(ref ixmeLiaPlot1.Modes, ixmeLiaPlot1.S[GetDataSeries(Direction)].YData, ixmeLiaPlot1.S[GetDataSeries(Direction) + 1].YData, ixmeLiaPlot1.S[GetDataSeries(Direction)].XScale, freqMin, freqMax);
                        // Setting i to 100 ends the loop after its increment, and Res2 is still
                        // updated first.
                        if ((Res2 - Res1) < 0.0001)
                            i = 100;
                        Res2 = Res1;
                    }
                }
                // Writes the optimized array and residuals back to the relative set and onto the
                // plot.
                SetActiveMode(Direction, ixmeLiaPlot1.Modes, Lower, Upper);
            }
            //
            // Do the cross ones if they are meaningful
            //
            if (Direction == 10)
            {
                // A direct X refit is handed to the cross X fit: Direction becomes 12, FitCross
                // runs, then rbX_Click stores the cross modes and sets Direction to 12 - 2 = 10.
                Direction = 12;
                FitCross(Direction);
                rbX.Checked = true;
                rbX_Click(rbX, null);
            }
            // After the X branch Direction is 10 again, so at most one of the two branches runs.
            if (Direction == 11)
            {
                Direction = 13;
                FitCross(Direction);
                rbY.Checked = true;
                rbY_Click(rbY, null);
            }
            AddModalFitToPlot();
            ixmeLiaPlot1.bnModalReFit.BackColor = col;
        }

        /// <summary>
        /// Stores the plot's modes for the view being left, then sets Direction: rbX keeps the tens
        /// digit with ones digit 0 (13 becomes 10, 1 becomes 0), and rbXC sets 12. The view is then
        /// rebuilt.
        /// </summary>
        private void rbX_Click(object sender, EventArgs e)
        {
            ModesFromPlot();
            if (sender == rbX)
                Direction = Direction - (Direction % 10);
            if (sender == rbXC)
                Direction = 12;
            RcsaCurveFitChangePlot(null, null);
        }

        /// <summary>
        /// Same pattern for Y: rbY keeps the tens digit with ones digit 1 (12 becomes 11, 0 becomes
        /// 1), and rbYC sets 13.
        /// </summary>
        private void rbY_Click(object sender, EventArgs e)
        {
            ModesFromPlot();
            if (sender == rbY)
                Direction = Direction - (Direction % 10) + 1;
            if (sender == rbYC)
                Direction = 13;
            RcsaCurveFitChangePlot(null, null);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer-held components are disposed only on an explicit Dispose call, not
            // during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ixmeLiaPlot1 = new IxmeLiaPlot();
            this.rbX = new System.Windows.Forms.RadioButton();
            this.rbY = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.rbXC = new System.Windows.Forms.RadioButton();
            this.rbYC = new System.Windows.Forms.RadioButton();
            this.lbMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ixmeLiaPlot1
            // 
            this.ixmeLiaPlot1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ixmeLiaPlot1.BackColor = System.Drawing.Color.Black;
            this.ixmeLiaPlot1.LinkXAxes = 0;
            this.ixmeLiaPlot1.Location = new System.Drawing.Point(12, 29);
            this.ixmeLiaPlot1.Name = "ixmeLiaPlot1";
            this.ixmeLiaPlot1.Size = new System.Drawing.Size(960, 493);
            this.ixmeLiaPlot1.TabIndex = 0;
            // 
            // rbX
            // 
            this.rbX.AutoSize = true;
            this.rbX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbX.Location = new System.Drawing.Point(12, 4);
            this.rbX.Name = "rbX";
            this.rbX.Size = new System.Drawing.Size(219, 24);
            this.rbX.TabIndex = 1;
            this.rbX.TabStop = true;
            this.rbX.Text = "X-Direction Direct Curve Fit";
            this.rbX.UseVisualStyleBackColor = true;
            this.rbX.Click += new System.EventHandler(this.rbX_Click);
            // 
            // rbY
            // 
            this.rbY.AutoSize = true;
            this.rbY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbY.Location = new System.Drawing.Point(249, 3);
            this.rbY.Name = "rbY";
            this.rbY.Size = new System.Drawing.Size(219, 24);
            this.rbY.TabIndex = 2;
            this.rbY.TabStop = true;
            this.rbY.Text = "Y-Direction Direct Curve Fit";
            this.rbY.UseVisualStyleBackColor = true;
            this.rbY.Click += new System.EventHandler(this.rbY_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(445, 529);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 28);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // rbXC
            // 
            this.rbXC.AutoSize = true;
            this.rbXC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbXC.Location = new System.Drawing.Point(12, 40);
            this.rbXC.Name = "rbXC";
            this.rbXC.Size = new System.Drawing.Size(218, 24);
            this.rbXC.TabIndex = 4;
            this.rbXC.TabStop = true;
            this.rbXC.Text = "X-Direction Cross Curve Fit";
            this.rbXC.UseVisualStyleBackColor = true;
            this.rbXC.Visible = false;
            this.rbXC.Click += new System.EventHandler(this.rbX_Click);
            // 
            // rbYC
            // 
            this.rbYC.AutoSize = true;
            this.rbYC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbYC.Location = new System.Drawing.Point(249, 40);
            this.rbYC.Name = "rbYC";
            this.rbYC.Size = new System.Drawing.Size(218, 24);
            this.rbYC.TabIndex = 5;
            this.rbYC.TabStop = true;
            this.rbYC.Text = "Y-Direction Cross Curve Fit";
            this.rbYC.UseVisualStyleBackColor = true;
            this.rbYC.Visible = false;
            this.rbYC.Click += new System.EventHandler(this.rbY_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbMessage.BackColor = System.Drawing.Color.Red;
            this.lbMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessage.ForeColor = System.Drawing.Color.White;
            this.lbMessage.Location = new System.Drawing.Point(151, 243);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(690, 59);
            this.lbMessage.TabIndex = 6;
            this.lbMessage.Text = "Please Wait...";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMessage.Visible = false;
            // 
            // DlgRcsaCurveFit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.rbYC);
            this.Controls.Add(this.rbXC);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.rbY);
            this.Controls.Add(this.rbX);
            this.Controls.Add(this.ixmeLiaPlot1);
            this.Name = "DlgRcsaCurveFit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RCSA Modal Parameter Fit";
            this.Shown += new System.EventHandler(this.DlgRcsaCurveFit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
