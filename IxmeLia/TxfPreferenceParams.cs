/*
 * Holds the program's user preferences: hardware and display flags, limits for two curve fits,
 * file and folder locations, recent files, a customer list, and the line style of every plot
 * series for the main graph and for up to 20 compare files. The constructor gives every field a
 * default. FileRead overlays values from an XML file and then turns "Default" or empty paths into
 * folders under the common documents folder; FileWrite saves the values back. FileWriteParams and
 * FileReadParams must use the same element names. Both file methods set the thread's decimal
 * separator to a dot, so doubles round-trip in any locale.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// One instance carries the whole preferences set, and callers read and write its public fields
    /// directly. The arrays are sized once in the constructor, and Copy and the file methods index
    /// them with fixed bounds, so RecentFile must keep 10 entries and CustomerList 1000.
    /// </summary>
    public class TxfPreferenceParams
    {
        /// <summary>
        /// Size of PlotSeries and of the second dimension of CompareSeries, so valid series numbers
        /// run 0 to 200; the constructor, FileWriteParams and the reader's range check on
        /// PlotSeries all depend on it.
        /// </summary>
        private int TOTALSERIES = 201; // Series 100->199 are not written to the prefs file
        /// <summary>
        /// First dimension of CompareSeries; SeriesColor cycles through exactly 20 colours, so
        /// compare files 0 to 19 each get their own base colour.
        /// </summary>
        private int TOTALCOMPAREFILES = 20; // Max 20 files

        //============================
        // 
        // Preferences
        //
        //============================
        public int MetricUnits;			// Using Metric units flag

        public int ShowProgress;		// Use Scaling or not progress bar

        public int DaqType;				// 0 - Sound card, 1-5 Dataq modules
        /// <summary>
        /// Saved under the element name DaqNumber and read back as text with InnerText, so
        /// non-numeric serial numbers are kept as they are.
        /// </summary>
        public string DaqName;			// 0 for sound card, Dataq module serial number

        public int NetworkDongle;		// flag ON/OFF

        public int ArtifactComPort;		// com port number

        public int AutoNaming;			// Automatically increment file number

        public int StackupNaming;		// Automatically increment file number during stacked measurements

        /// <summary>
        /// Saved under the element name CheckMeasure, which FileReadParams matches back to this
        /// field.
        /// </summary>
        public int BlueCheckMeasure;	// Perform checkmeasure after runtap
        public int Balloons;			// Show help tooltips (balloons)

        /// <summary>
        /// Saved under the element name RightPaneWidth; defaults to 250.
        /// </summary>
        public int RHPWidth;			// Right Pane Width

        public int HoverOverGraphs;		// Show popup window with values while hovering over graph

        public int PlotLineWidth;		// 0 - thin lines, 1 - thick lines

        public int ShowRange;			// Show range selector
        public int ShowCompare;			// Show compare
        public int ShowAltTool;			// Show dynamics tool
        public int ShowModal;			// Show results tree
        public int ShowCC;				// Show collision calculator

        public int ShowDynamics;		// Rolled together above four, keep for compatibility

        /// <summary>
        /// Saved under the element name CrossEnable rather than its field name.
        /// </summary>
        public int DcCrossEnable;
        public int LobeFitMaxModes;		// Maximum modes for lobe fit
        public int LobeFitMinModes;
        public int LobeFitUseResiduals;    // applies residuals to OS estimate
        public int LobeFitUseCoherence;
        public double LobeFitSetRange;	// Set range factor for lobe fit modes o-diameter flag
        public double LobeFitErrorLimit;
        public double LobeFitMaxStiffness;
        public double LobeFitMaxDamping;
        public double LobeFitMinDamping;
        public int RcsaFitMaxModes;		// Maximum modes for rcsa fit
        public int RcsaFitMinModes;
        public int RcsaFitUseResiduals;    // applies residuals to OS estimate
        public int RcsaFitUseCoherence;
        public double RcsaFitSetRange;	// Set range factor for lobe fit modes o-diameter flag
        public double RcsaFitCohWidthLo;
        public double RcsaFitCohWidthHi;
        public double RcsaFitErrorLimit;
        public double RcsaFitMaxStiffness;
        public double RcsaFitMaxDamping;
        public double RcsaFitMinDamping;

        /// <summary>
        /// FileRead replaces this with a folder under the common documents folder when it holds
        /// "Default" or is empty after loading.
        /// </summary>
        public string DataDirectory;	// Directory for saving measurement files

        public string ArtifactDirectory;// Directory for saving artifact files

        public string SetupFilename;	// Measurement setup (excitation params) file

        public string MaterialFilename;	// Material data file

        public string SensorFilename;	// sensor data file

        /// <summary>
        /// Like the holder, tool and material entries, FileRead sets this to the shared databases
        /// folder when it is "Default" or empty, so after loading it holds a folder rather than a
        /// file.
        /// </summary>
        public string MachineFilename;	// Directory of machine data files
        public string HolderFilename;	// Directory of holder data files
        public string ToolFilename;	// Directory of tool data files

        public string FtpSite;			// FTP site name

        public string FtpFolder;		// FTP site folder

        public string MtgpUser;			// User name

        public string MtgpPass;			// User password

        /// <summary>
        /// Ten fixed slots, saved as elements RecentFile1 to RecentFile10; an unused slot holds an
        /// empty string rather than null.
        /// </summary>
        public string[] RecentFile;		// Array of recently loaded file names
        /// <summary>
        /// A thousand fixed slots; FileRead clears them and refills them in order from repeated
        /// Customer elements, and FileWriteParams saves only entries longer than one character.
        /// </summary>
        public string[] CustomerList;	// List of customers to be stored in prefs file

        /// <summary>
        /// Indexed by series number. The constructor lays out 0-11 as frequency, 12-23 as amplitude
        /// and 24-35 as phase, two series for each of six streams, followed by special series from
        /// 48 upward.
        /// </summary>
        public MaxPlotSeries []PlotSeries;	// Params for each data series in graph
        /// <summary>
        /// Indexed [compare file, series number], with the same series layout as PlotSeries, so
        /// each compare file has its own copy of every style.
        /// </summary>
        public MaxPlotSeries [,]CompareSeries;  // Params for each data series in compare files

        //=============================
        //
        // Constructor
        //
        //=============================
        public TxfPreferenceParams()
        {
            // These values stay in effect for any preference the file does not contain, because
            // FileReadParams only overwrites a field when it finds that field's element.
            MetricUnits = 1;
            ShowProgress = (1);
            DaqType = (5);		// Use MicroDAQ as default
            DaqName = ("0");
            NetworkDongle = (0);
            ArtifactComPort = (6);
            AutoNaming = 0;
            StackupNaming = 0;
            BlueCheckMeasure = (1);
            Balloons = (1);
            RHPWidth = (250);
            HoverOverGraphs = (1);
            PlotLineWidth = (0);
            ShowRange = (0);
            ShowCompare = (0);
            ShowAltTool = (0);
            ShowModal = (0);
            ShowCC = (0);
            ShowDynamics = (0);
            DcCrossEnable = (0);
            LobeFitErrorLimit = (0.02);
            LobeFitUseResiduals = (0);
            LobeFitUseCoherence = (1);
            LobeFitSetRange = (0.6);
            LobeFitMaxModes = (10);
            LobeFitMinModes = (1);
            LobeFitMaxStiffness = (2000.0);
            LobeFitMaxDamping = (0.15);
            LobeFitMinDamping = (0.0025);
            RcsaFitMaxModes = (25);
            RcsaFitMinModes = (10);
            RcsaFitUseResiduals = (0);
            RcsaFitUseCoherence = (0);
            RcsaFitSetRange = (0.9);
            RcsaFitCohWidthLo = (250.0);
            RcsaFitCohWidthHi = (250.0);
            RcsaFitErrorLimit = (0.005);
            RcsaFitMaxStiffness = (1000.0);
            RcsaFitMaxDamping = (0.2);
            RcsaFitMinDamping = (0.001);
            // "Default" is a placeholder. After loading, FileRead replaces it, or an empty string,
            // with a concrete folder or file path.
            DataDirectory = ("Default");
            ArtifactDirectory = ("Default");
            SetupFilename = ("Default");
            MaterialFilename = ("Default");
            SensorFilename = ("Default");
            MachineFilename = ("Default");
            HolderFilename = ("Default");
            ToolFilename = ("Default");
            FtpSite = ("ftp://ftp.vendor.example/incoming");
            FtpFolder = ("default");
            MtgpUser = ("");
            MtgpPass = ("");
            // Every slot is set to an empty string, so FileWriteParams never writes a null element
            // and its customer length check never meets null.
            RecentFile = new string[10];
            for (int cnt = 0; cnt < 10; cnt++)
            {
                this.RecentFile[cnt] = "";
            }
            this.CustomerList = new string[1000];
            for (int cnt = 0; cnt < 1000; cnt++)
            {
                this.CustomerList[cnt] = "";
            }

            // Every series first gets a new MaxPlotSeries with line type 0, thickness 1 and blue.
            // Any index not touched later, such as 78, 92 or 96 to 199, keeps exactly this style.
            this.PlotSeries = new MaxPlotSeries[TOTALSERIES];
            for (int cnt = 0; cnt < TOTALSERIES; cnt++)
            {
                this.PlotSeries[cnt] = new MaxPlotSeries();
                this.PlotSeries[cnt].LineType = 0;
                this.PlotSeries[cnt].LineThickness = 1;
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Blue;
            }

            // Gives both series of each of the six streams that stream's colour in each of the
            // three plot groups. Example: streamNum 2 colours indices 4 and 5, 16 and 17, and 28
            // and 29 with SeriesColor(2), which is Red.
            for (int streamNum = 0; streamNum < 6; streamNum++)
            {
                // Frequency
                this.PlotSeries[streamNum * 2].LineColor = this.PlotSeries[streamNum * 2].FillColor = TxfPreferenceParams.SeriesColor(streamNum);
                this.PlotSeries[streamNum * 2 + 1].LineColor = this.PlotSeries[streamNum * 2 + 1].FillColor = TxfPreferenceParams.SeriesColor(streamNum);

                // Amplitude
                this.PlotSeries[streamNum * 2 + 12].LineColor = this.PlotSeries[streamNum * 2 + 12].FillColor = TxfPreferenceParams.SeriesColor(streamNum);
                this.PlotSeries[streamNum * 2 + 13].LineColor = this.PlotSeries[streamNum * 2 + 13].FillColor = TxfPreferenceParams.SeriesColor(streamNum);

                // Phase
                this.PlotSeries[streamNum * 2 + 24].LineColor = this.PlotSeries[streamNum * 2 + 24].FillColor = TxfPreferenceParams.SeriesColor(streamNum);
                this.PlotSeries[streamNum * 2 + 25].LineColor = this.PlotSeries[streamNum * 2 + 25].FillColor = TxfPreferenceParams.SeriesColor(streamNum);
            }
            // Series 48 and 49 get thickness 3 and their own colours; the fill loop further down
            // sets their fill colours from these.
            this.PlotSeries[48].LineThickness = 3;
            this.PlotSeries[48].LineColor = System.Drawing.Color.LightBlue;
            this.PlotSeries[49].LineThickness = 3;
            this.PlotSeries[49].LineColor = System.Drawing.Color.Pink;

            // CP Sections
            this.PlotSeries[50].LineType = 101;
            this.PlotSeries[51].LineType = 3;
            this.PlotSeries[52].LineType = 101;
            this.PlotSeries[53].LineType = 3;
            this.PlotSeries[54].LineType = 101;
            this.PlotSeries[55].LineType = 3;

            // Just above, the even series 50, 52 and 54 were given line type 101 and the odd ones
            // type 3; this loop makes all six red, and the compare setup repeats the same even/odd
            // pattern for each file.
            for (int cnt = 50; cnt <= 55; cnt++)
            {
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Red;
            }
            // Live Tap
            for (int cnt = 56; cnt <= 58; cnt++)
            {
                // Series 56-58 use line type 1 in violet; the bounce, sustained and dynamics
                // groups below repeat this pattern of three series with type 1 in a single colour.
                this.PlotSeries[cnt].LineType = 1;
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Violet;
            }
            // Bounce
            for (int cnt = 59; cnt <= 61; cnt++)
            {
                this.PlotSeries[cnt].LineType = 1;
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.YellowGreen;
            }
            // Sustained
            for (int cnt = 62; cnt <= 64; cnt++)
            {
                this.PlotSeries[cnt].LineType = 1;
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Green;
            }
            // Live Calib
            for (int cnt = 65; cnt <= 67; cnt++)
            {
                // Series 65-67 only change their line type, so they keep the base blue colour.
                this.PlotSeries[cnt].LineType = 1;
            }
            // Lobe CP Sections
            for (int cnt = 68; cnt <= 71; cnt++)
            {
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Red;
            }
            // RCSA CP Sections
            for (int cnt = 72; cnt <= 75; cnt++)
            {
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Red;
            }
            // CIL Section

            for (int cnt = 76; cnt <= 77; cnt++)
            {
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Red;
            }

            // Series 78 is skipped and keeps the base style; 80, 81 and 91 use line types 6 and 7,
            // and 81 and 91 use thickness 5.
            this.PlotSeries[79].LineColor = System.Drawing.Color.Teal;
            this.PlotSeries[80].LineType = 6;
            this.PlotSeries[80].LineColor = System.Drawing.Color.Yellow;
            this.PlotSeries[81].LineType = 7;
            this.PlotSeries[81].LineThickness = 5;
            this.PlotSeries[81].LineColor = System.Drawing.Color.ForestGreen;

            // Dynamics plot
            for (int cnt = 82; cnt <= 84; cnt++)
            {
                this.PlotSeries[cnt].LineType = 1;
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Gray;
            }
            for (int cnt = 85; cnt <= 87; cnt++)
            {
                this.PlotSeries[cnt].LineType = 1;
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.DarkGray;
            }
            for (int cnt = 88; cnt <= 90; cnt++)
            {
                this.PlotSeries[cnt].LineType = 1;
                this.PlotSeries[cnt].LineColor = System.Drawing.Color.Orange;
            }
            this.PlotSeries[91].LineType = 7;
            this.PlotSeries[91].LineThickness = 5;
            // Series 93-95 take their styles here; 95 pairs type 101 with red like the even series
            // from 50 to 54.
            this.PlotSeries[93].LineType = 1;
            this.PlotSeries[93].LineThickness = 1;
            this.PlotSeries[93].LineColor = System.Drawing.Color.Fuchsia;
            this.PlotSeries[94].LineType = 3;
            this.PlotSeries[94].LineColor = System.Drawing.Color.Fuchsia;
            this.PlotSeries[94].LineThickness = 1;
            this.PlotSeries[95].LineType = 101;
            this.PlotSeries[95].LineColor = System.Drawing.Color.Red;
            this.PlotSeries[95].LineThickness = 1;

            // Series 200 is the only index above 99 with a non-base style; it lies outside the
            // 100-199 band that FileWriteParams skips, so it is saved.
            this.PlotSeries[200].LineType = 101;
            this.PlotSeries[200].LineColor = System.Drawing.Color.Red;

            // Fill graphs with the line color
            for (int cnt = 0; cnt < 95; cnt++)
            {
                // Covers only 0 to 94, so fill colours from 95 upward are not set in this
                // constructor; for 0-35 it writes the same colour already assigned.
                this.PlotSeries[cnt].FillColor = this.PlotSeries[cnt].LineColor;
            }

            // Compare graph series params
            this.CompareSeries = new MaxPlotSeries[this.TOTALCOMPAREFILES, this.TOTALSERIES];
            // Built after PlotSeries is complete, because each compare entry starts as a copy of
            // the matching main series, fill colour included.
            for (int fileNum = 0; fileNum < this.TOTALCOMPAREFILES; fileNum++)
            {
                for (int cnt = 0; cnt < this.TOTALSERIES; cnt++)
                {
                    this.CompareSeries[fileNum, cnt] = new MaxPlotSeries();
                    this.CompareSeries[fileNum, cnt].LineType = this.PlotSeries[cnt].LineType;
                    this.CompareSeries[fileNum, cnt].LineThickness = this.PlotSeries[cnt].LineThickness;
                    this.CompareSeries[fileNum, cnt].LineColor = this.PlotSeries[cnt].LineColor;
                    this.CompareSeries[fileNum, cnt].FillColor = this.PlotSeries[cnt].FillColor;
                }
            }
            // Unlike the main graph, where colour follows the stream, every stream in one compare
            // file takes that file's colour. Example: file 1 colours series 0-35 with
            // SeriesColor(1), Magenta.
            for (int fileNum = 0; fileNum < this.TOTALCOMPAREFILES; fileNum++)
            {
                for (int streamNum = 0; streamNum < 6; streamNum++)
                {
                    // Frequency
                    this.CompareSeries[fileNum, streamNum * 2].LineColor = this.CompareSeries[fileNum, streamNum * 2].FillColor = TxfPreferenceParams.SeriesColor(fileNum);
                    this.CompareSeries[fileNum, streamNum * 2 + 1].LineColor = this.CompareSeries[fileNum, streamNum * 2 + 1].FillColor = TxfPreferenceParams.SeriesColor(fileNum);

                    // Amplitude
                    this.CompareSeries[fileNum, streamNum * 2 + 12].LineColor = this.CompareSeries[fileNum, streamNum * 2 + 12].FillColor = TxfPreferenceParams.SeriesColor(fileNum);
                    this.CompareSeries[fileNum, streamNum * 2 + 13].LineColor = this.CompareSeries[fileNum, streamNum * 2 + 13].FillColor = TxfPreferenceParams.SeriesColor(fileNum);

                    // Phase
                    this.CompareSeries[fileNum, streamNum * 2 + 24].LineColor = this.CompareSeries[fileNum, streamNum * 2 + 24].FillColor = TxfPreferenceParams.SeriesColor(fileNum);
                    this.CompareSeries[fileNum, streamNum * 2 + 25].LineColor = this.CompareSeries[fileNum, streamNum * 2 + 25].FillColor = TxfPreferenceParams.SeriesColor(fileNum);

                }
                // Series 36 and 37 also take the file colour here, while the main graph leaves
                // them at the base blue.
                this.CompareSeries[fileNum, 36].LineColor = this.CompareSeries[fileNum, 36].FillColor = TxfPreferenceParams.SeriesColor(fileNum);
                this.CompareSeries[fileNum, 37].LineColor = this.CompareSeries[fileNum, 37].FillColor = TxfPreferenceParams.SeriesColor(fileNum);
                // Runs for cnt 50, 52 and 54, giving type 101 to the even and type 3 to the odd
                // series as in the main graph, coloured two steps ahead of the file colour.
                // Example: file 0 gets SeriesColor(2), Red; file 18 gets SeriesColor(20), which
                // wraps to 0, Blue.
                for (int cnt = 50; cnt <= 55; cnt = cnt + 2)
                {
                    this.CompareSeries[fileNum, cnt].LineType = 101;
                    this.CompareSeries[fileNum, cnt + 1].LineType = 3;
                    this.CompareSeries[fileNum, cnt].LineColor = this.CompareSeries[fileNum, cnt].FillColor = TxfPreferenceParams.SeriesColor(fileNum + 2);
                    this.CompareSeries[fileNum, cnt + 1].LineColor = this.CompareSeries[fileNum, cnt + 1].FillColor = TxfPreferenceParams.SeriesColor(fileNum + 2);
                }
            }
        }

        /// <summary>
        /// Maps an index to one of 20 fixed colours, wrapping with modulo 20, so SeriesColor(23)
        /// returns Goldenrod, the same as SeriesColor(3). A negative argument leaves a negative
        /// remainder, which matches no case and falls to the default, Black.
        /// </summary>
        public static System.Drawing.Color SeriesColor(int C)
        {
            C = C % 20;
            switch (C)
            {
                case (0): return System.Drawing.Color.Blue;
                case (1): return System.Drawing.Color.Magenta;
                case (2): return System.Drawing.Color.Red;
                case (3): return System.Drawing.Color.Goldenrod;
                case (4): return System.Drawing.Color.Green;
                case (5): return System.Drawing.Color.Aqua;
                case (6): return System.Drawing.Color.DarkViolet;
                case (7): return System.Drawing.Color.SeaGreen;
                case (8): return System.Drawing.Color.Firebrick;
                case (9): return System.Drawing.Color.Black;
                case (10): return System.Drawing.Color.SkyBlue;
                case (11): return System.Drawing.Color.Plum;
                case (12): return System.Drawing.Color.Pink;
                case (13): return System.Drawing.Color.Orange;
                case (14): return System.Drawing.Color.Lime;
                case (15): return System.Drawing.Color.Teal;
                case (16): return System.Drawing.Color.Salmon;
                case (17): return System.Drawing.Color.MidnightBlue;
                case (18): return System.Drawing.Color.Chocolate;
                case (19): return System.Drawing.Color.Gray;


                default: return System.Drawing.Color.Black;
            }
        }

        //============================
        //
        // Copy the prefs params
        //
        //============================

        public void Copy(TxfPreferenceParams pp)
        {
            // Scalars and strings are assigned directly. Strings are immutable, so reassigning one
            // on either instance later leaves the other unchanged.
            this.MetricUnits = pp.MetricUnits;
            this.ShowProgress = pp.ShowProgress;
            this.DaqType = pp.DaqType;
            this.DaqName = pp.DaqName;
            this.NetworkDongle = pp.NetworkDongle;
            this.ArtifactComPort = pp.ArtifactComPort;
            this.AutoNaming = pp.AutoNaming;
            this.StackupNaming = pp.StackupNaming;
            this.BlueCheckMeasure = pp.BlueCheckMeasure;
            this.Balloons = pp.Balloons;
            this.RHPWidth = pp.RHPWidth;
            this.HoverOverGraphs = pp.HoverOverGraphs;
            this.PlotLineWidth = pp.PlotLineWidth;
            this.ShowRange = pp.ShowRange;
            this.ShowCompare = pp.ShowCompare;
            this.ShowAltTool = pp.ShowAltTool;
            this.ShowModal = pp.ShowModal;
            this.ShowCC = pp.ShowCC;
            this.ShowDynamics = pp.ShowDynamics;
            this.DcCrossEnable = pp.DcCrossEnable;
            this.LobeFitMaxModes = pp.LobeFitMaxModes;
            this.LobeFitMinModes = pp.LobeFitMinModes;
            this.LobeFitUseResiduals = pp.LobeFitUseResiduals;
            this.LobeFitUseCoherence = pp.LobeFitUseCoherence;
            this.LobeFitSetRange = pp.LobeFitSetRange;
            this.LobeFitErrorLimit = pp.LobeFitErrorLimit;
            this.LobeFitMaxStiffness = pp.LobeFitMaxStiffness;
            this.LobeFitMaxDamping = pp.LobeFitMaxDamping;
            this.LobeFitMinDamping = pp.LobeFitMinDamping;
            this.RcsaFitMaxModes = pp.RcsaFitMaxModes;
            this.RcsaFitMinModes = pp.RcsaFitMinModes;
            this.RcsaFitUseResiduals = pp.RcsaFitUseResiduals;
            this.RcsaFitUseCoherence = pp.RcsaFitUseCoherence;
            this.RcsaFitSetRange = pp.RcsaFitSetRange;
            this.RcsaFitCohWidthLo = pp.RcsaFitCohWidthLo;
            this.RcsaFitCohWidthHi = pp.RcsaFitCohWidthHi;
            this.RcsaFitErrorLimit = pp.RcsaFitErrorLimit;
            this.RcsaFitMaxStiffness = pp.RcsaFitMaxStiffness;
            this.RcsaFitMaxDamping = pp.RcsaFitMaxDamping;
            this.RcsaFitMinDamping = pp.RcsaFitMinDamping;
            this.DataDirectory = pp.DataDirectory;
            this.ArtifactDirectory = pp.ArtifactDirectory;
            this.SetupFilename = pp.SetupFilename;
            this.MaterialFilename = pp.MaterialFilename;
            this.SensorFilename = pp.SensorFilename;
            this.MachineFilename = pp.MachineFilename;
            this.HolderFilename = pp.HolderFilename;
            this.ToolFilename = pp.ToolFilename;
            this.FtpSite = pp.FtpSite;
            this.FtpFolder = pp.FtpFolder;
            this.MtgpUser = pp.MtgpUser;
            this.MtgpPass = pp.MtgpPass;
            // Copied element by element into this instance's existing arrays, so both instances
            // must hold at least 10 and 1000 entries; afterwards, edits to one list do not show in
            // the other.
            for (int cnt = 0; cnt < 10; cnt++)
            {
                this.RecentFile[cnt] = pp.RecentFile[cnt];
            }
            for (int cnt = 0; cnt < 1000; cnt++)
            {
                this.CustomerList[cnt] = pp.CustomerList[cnt];
            }

            // PlotSeries is reallocated to the source's length and filled with new MaxPlotSeries
            // objects, so the two instances share no series objects and a style change on one does
            // not appear on the other.
            this.PlotSeries = new MaxPlotSeries[pp.PlotSeries.Length];
            for (int cnt = 0; cnt < this.PlotSeries.Length; cnt++)
            {
                this.PlotSeries[cnt] = new MaxPlotSeries();
                this.PlotSeries[cnt].LineType = pp.PlotSeries[cnt].LineType;
                this.PlotSeries[cnt].LineThickness = pp.PlotSeries[cnt].LineThickness;
                this.PlotSeries[cnt].LineColor = pp.PlotSeries[cnt].LineColor;
                this.PlotSeries[cnt].FillColor = pp.PlotSeries[cnt].FillColor;
                // CompareSeries keeps its existing array. Only its entries for each series index
                // visited by the outer loop are replaced with new objects copied from the source.
                for (int comp = 0; comp < this.TOTALCOMPAREFILES; comp++)
                {
                    this.CompareSeries[comp, cnt] = new MaxPlotSeries();
                    this.CompareSeries[comp, cnt].LineType = pp.CompareSeries[comp, cnt].LineType;
                    this.CompareSeries[comp, cnt].LineThickness = pp.CompareSeries[comp, cnt].LineThickness;
                    this.CompareSeries[comp, cnt].LineColor = pp.CompareSeries[comp, cnt].LineColor;
                    this.CompareSeries[comp, cnt].FillColor = pp.CompareSeries[comp, cnt].FillColor;
                }
            }

        }

        //===========================
        //
        // Write Preferences File
        //
        //===========================
        public void FileWrite(int DC) // 0 = TXF, 1 = MillMax
        {
            // Prefs file in the common documents folder
            string filename;
            // A DC of 1 selects the first path and any other value the second; both lie in the
            // common documents folder, in separate subfolders.
            if (DC == 1)
            {
                filename = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\MillMax\\MillMaxPrefs.xml";
            }
            else
            {
                filename = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\TXF\\TxfPrefs.xml";
            }

            try
            {
                // The folder is created first so that XmlTextWriter can create the file on a first
                // save.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filename)) == false)
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filename));
                }
                // The current culture is cloned so it can be restored, and the decimal separator
                // is forced to a dot. Values formatted with F6, such as 0.6 as 0.600000, are then
                // written the way FileRead expects, even under a comma-decimal culture.
                System.Globalization.CultureInfo original = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                System.Globalization.CultureInfo newcultureinfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                newcultureinfo.NumberFormat.NumberDecimalSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentCulture = newcultureinfo;

                // Writes UTF-16 text to the chosen path, replacing any file already there.
                XmlTextWriter W = new XmlTextWriter(filename, System.Text.Encoding.Unicode);
                W.Formatting = Formatting.Indented;
                W.Namespaces = false;
                W.WriteStartDocument();
                // FileWriteParams writes the single root element with every preference as a child
                // of it.
                FileWriteParams(W);
                W.Flush();
                W.Close();
                // Restoring the saved culture keeps the forced dot separator from affecting number
                // formatting elsewhere on this thread after the save.
                System.Threading.Thread.CurrentThread.CurrentCulture = original;
            }
            catch
            {
                // Any failure, from creating the folder to closing the file, only shows a message
                // box and is not rethrown, so the method returns normally either way.
                MessageBox.Show("The file " + filename + " could not be written to.", "Error Saving Preferences");
            }
        }

        //===========================
        //
        // Write Preferences to file
        //
        //===========================
        public void FileWriteParams(XmlTextWriter w)
        {
            // Element names must match the case labels in FileReadParams; several differ from
            // field names, for example DaqNumber for DaqName, CheckMeasure for BlueCheckMeasure,
            // RightPaneWidth for RHPWidth and CrossEnable for DcCrossEnable.
            w.WriteStartElement("", "TxfPreferences", "");
            w.WriteElementString("MetricUnits", this.MetricUnits.ToString("D"));
            w.WriteElementString("ShowProgress", this.ShowProgress.ToString("D"));
            w.WriteElementString("DaqType", this.DaqType.ToString("D"));
            w.WriteElementString("DaqNumber", this.DaqName);
            w.WriteElementString("NetworkDongle", this.NetworkDongle.ToString());
            w.WriteElementString("ArtifactComPort", this.ArtifactComPort.ToString("D"));
            w.WriteElementString("AutoNaming", this.AutoNaming.ToString("D"));
            w.WriteElementString("StackupNaming", this.StackupNaming.ToString("D"));
            w.WriteElementString("CheckMeasure", this.BlueCheckMeasure.ToString("D"));
            w.WriteElementString("Balloons", this.Balloons.ToString("D"));
            w.WriteElementString("RightPaneWidth", this.RHPWidth.ToString("D"));
            w.WriteElementString("HoverOverGraphs", this.HoverOverGraphs.ToString("D"));
            w.WriteElementString("PlotLineWidth", this.PlotLineWidth.ToString("D"));
            w.WriteElementString("ShowRange", this.ShowRange.ToString());
            w.WriteElementString("ShowCompare", this.ShowCompare.ToString());
            w.WriteElementString("ShowAltTool", this.ShowAltTool.ToString());
            w.WriteElementString("ShowModal", this.ShowModal.ToString());
            w.WriteElementString("ShowCC", this.ShowCC.ToString());
            w.WriteElementString("ShowDynamics", this.ShowDynamics.ToString());
            w.WriteElementString("CrossEnable", this.DcCrossEnable.ToString());
            w.WriteElementString("LobeFitMaxModes", this.LobeFitMaxModes.ToString());
            w.WriteElementString("LobeFitMinModes", this.LobeFitMinModes.ToString());
            w.WriteElementString("LobeFitUseResiduals", this.LobeFitUseResiduals.ToString());
            w.WriteElementString("LobeFitUseCoherence", this.LobeFitUseCoherence.ToString());
            // Doubles are written with six fixed decimals, so 0.0025 is saved as 0.002500 and any
            // digits past the sixth are rounded.
            w.WriteElementString("LobeFitSetRange", this.LobeFitSetRange.ToString("F6"));
            w.WriteElementString("LobeFitErrorLimit", this.LobeFitErrorLimit.ToString("F6"));
            w.WriteElementString("LobeFitMaxStiffness", this.LobeFitMaxStiffness.ToString("F6"));
            w.WriteElementString("LobeFitMaxDamping", this.LobeFitMaxDamping.ToString("F6"));
            w.WriteElementString("LobeFitMinDamping", this.LobeFitMinDamping.ToString("F6"));
            w.WriteElementString("RcsaFitMaxModes", this.RcsaFitMaxModes.ToString());
            w.WriteElementString("RcsaFitMinModes", this.RcsaFitMinModes.ToString());
            w.WriteElementString("RcsaFitUseResiduals", this.RcsaFitUseResiduals.ToString());
            w.WriteElementString("RcsaFitUseCoherence", this.RcsaFitUseCoherence.ToString());
            w.WriteElementString("RcsaFitSetRange", this.RcsaFitSetRange.ToString("F6"));
            w.WriteElementString("RcsaFitCohWidthLo", this.RcsaFitCohWidthLo.ToString("F6"));
            w.WriteElementString("RcsaFitCohWidthHi", this.RcsaFitCohWidthHi.ToString("F6"));
            w.WriteElementString("RcsaFitErrorLimit", this.RcsaFitErrorLimit.ToString("F6"));
            w.WriteElementString("RcsaFitMaxStiffness", this.RcsaFitMaxStiffness.ToString("F6"));
            w.WriteElementString("RcsaFitMaxDamping", this.RcsaFitMaxDamping.ToString("F6"));
            w.WriteElementString("RcsaFitMinDamping", this.RcsaFitMinDamping.ToString("F6"));
            w.WriteElementString("DataDirectory", this.DataDirectory);
            w.WriteElementString("ArtifactDirectory", this.ArtifactDirectory);
            w.WriteElementString("SetupFilename", this.SetupFilename);
            w.WriteElementString("MaterialFilename", this.MaterialFilename);
            w.WriteElementString("SensorFilename", this.SensorFilename);
            w.WriteElementString("MachineFilename", this.MachineFilename);
            w.WriteElementString("HolderFilename", this.HolderFilename);
            w.WriteElementString("ToolFilename", this.ToolFilename);
            w.WriteElementString("FtpSite", this.FtpSite);
            w.WriteElementString("FtpFolder", this.FtpFolder);
            w.WriteElementString("MtgpUser", this.MtgpUser);
            w.WriteElementString("MtgpPass", this.MtgpPass);

            // Element numbers are one-based while the array is zero-based, so RecentFile1 holds
            // slot 0; FileReadParams maps them back the same way.
            for (int cnt = 1; cnt <= 10; cnt++)
            {
                w.WriteElementString("RecentFile" + cnt.ToString("D"), this.RecentFile[cnt - 1]);
            }
            // Customers are written as repeated Customer elements in array order, and slots of
            // length 0 or 1 are left out, so the reader packs the remaining names into consecutive
            // slots starting at 0.
            for (int cnt = 0; cnt < 1000; cnt++)
            {
                if (this.CustomerList[cnt].Length > 1)
                {
                    w.WriteElementString("Customer", this.CustomerList[cnt]);
                }
            }
            for (int cnt = 0; cnt < this.PlotSeries.Length; cnt++)
            {
                // Series 100 to 199 are left out, so 101 of the 201 series are saved (0-99 and
                // 200); on reading, the skipped ones keep their constructor styles.
                if (cnt < 100 || cnt > 199)
                {
                    // The value is four space-separated integers: line type, thickness, then the
                    // line and fill colours as signed ARGB. Example: type 0, thickness 1 and Blue
                    // for both gives "0 1 -16776961 -16776961".
                    w.WriteElementString("PlotSeriesStyle" + cnt.ToString(),
                        this.PlotSeries[cnt].LineType.ToString() + " " +
                        this.PlotSeries[cnt].LineThickness.ToString() + " " +
                        this.PlotSeries[cnt].LineColor.ToArgb() + " " +
                        this.PlotSeries[cnt].FillColor.ToArgb());
                }

            }
            // Compare styles are named CompareSeriesStyle{file}_{series}, with the same 100-199
            // gap, which gives 20 x 101 = 2020 elements; FileReadParams splits the name at the
            // underscore to recover both indices.
            for (int fileNum = 0; fileNum < this.TOTALCOMPAREFILES; fileNum++)
            {
                for (int cnt = 0; cnt < this.TOTALSERIES; cnt++)
                {
                    if (cnt < 100 || cnt > 199)
                    {
                        w.WriteElementString("CompareSeriesStyle" + fileNum.ToString() + "_" + cnt.ToString(),
                            this.CompareSeries[fileNum, cnt].LineType.ToString() + " " +
                            this.CompareSeries[fileNum, cnt].LineThickness.ToString() + " " +
                            this.CompareSeries[fileNum, cnt].LineColor.ToArgb() + " " +
                            this.CompareSeries[fileNum, cnt].FillColor.ToArgb());
                    }

                }
            }
            // Closes the root element; FileWrite then flushes and closes the writer.
            w.WriteEndElement();
        }


        //==================================
        //
        // Read the preferences file
        //
        //==================================
        public int FileRead(int DC)
        {
            // Reads from the standard location for DC by passing no forced file name.
            return (FileRead(DC, null));
        }
        public int FileRead(int DC, string ForcedFileName)
        {
            // rval stays -1 unless a preferences file exists and loads; the default-path step
            // below runs in either case.
            int rval = -1;
            int k;
            string defSettingsDir = "";
            // Prefs file in the common documents folder, else beside the executable
            string filename;
            // A non-empty forced name overrides both standard locations and skips the fallback
            // beside the executable.
            if ((ForcedFileName != null) && (ForcedFileName.Length > 0))
            {
                filename = ForcedFileName;
            }
            else if (DC == 1)
            {
                filename = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\MillMax\\MillMaxPrefs.xml";
                // When the file in the common documents folder is missing, a preferences file
                // beside the executable is tried instead.
                if (File.Exists(filename) == false)
                {
                    filename = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\MillMaxPrefs.xml";
                }
            }
            else
            {
                filename = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\TXF\\TxfPrefs.xml";

                if (File.Exists(filename) == false)
                {
                    filename = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\TxfPrefs.xml";
                }
            }
            // initialize the customer list
            for (k = 0; k < 1000; k++)
            {
                // Cleared before loading, so no earlier names linger when the file holds a shorter
                // customer list or there is no file at all.
                this.CustomerList[k] = "";
            }

            // A missing file is not treated as an error here: fields keep their current values and
            // only the default paths below are filled in.
            if (File.Exists(filename) == true)
            {
                try
                {

                    XmlDocument xmldoc = new XmlDocument();
                    // Load throws on unreadable or malformed XML before the culture is changed, so
                    // that path leaves the culture alone and rval at -1.
                    xmldoc.Load(filename);
                    // Only the first TxfPreferences element in the document is parsed; if there is
                    // none, nothing is read but rval still becomes 0.
                    XmlNodeList lststr = xmldoc.GetElementsByTagName("TxfPreferences");
                    System.Globalization.CultureInfo original = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                    System.Globalization.CultureInfo newcultureinfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                    newcultureinfo.NumberFormat.NumberDecimalSeparator = ".";
                    System.Threading.Thread.CurrentThread.CurrentCulture = newcultureinfo;
                    if (lststr.Count > 0)
                    {
                        // The return value of FileReadParams is not checked, so a parse that
                        // stopped part way still gives 0 here, and the fields read before the stop
                        // keep their new values.
                        FileReadParams(lststr[0]);
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = original;

                    rval = 0;
                }
                catch
                {
                    // Do nothing
                }
            }
            // Use the default data directory if none is set
            if (this.DataDirectory.Length == 0 || this.DataDirectory == "Default")
            {
                // Runs after loading whether or not a file was read, turning the "Default"
                // placeholder or an empty value into a folder; like the preferences file, the data
                // folder depends on DC.
                if (DC == 1)
                {
                    this.DataDirectory = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\MillMax";
                }
                else
                {
                    this.DataDirectory = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\TXF";
                }
            }

            // Use the default artifact directory if none is set
            if (this.ArtifactDirectory.Length == 0 || this.ArtifactDirectory == "Default")
            {
                // The artifact folder is shared and does not depend on DC.
                this.ArtifactDirectory = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\Shared\\ArtifactMeasurements";
            }

            // Create default setup filename 
            if (this.SetupFilename.Length == 0 || this.SetupFilename == "Default")
            {
                // A default setup file path is built inside the DC-specific folder; the file
                // itself is neither checked nor created here.
                if (DC == 1)
                {
                    this.SetupFilename = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\MillMax\\DefaultSetup.txf";
                }
                else
                {
                    this.SetupFilename = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\TXF\\DefaultSetup.txf";
                }
            }

            // Set the db files
            if (DC == 1)
            {
                defSettingsDir = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\Shared\\Databases";
            }
            else
            {
                defSettingsDir = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS) + "\\IxmeLia\\Shared\\Databases";
            }

            // Change the default db values if they are default
            if (this.MachineFilename == "Default" || this.MachineFilename == "")
            {
                // Machine, holder, tool and material entries default to the databases folder
                // itself, while the sensor entry below defaults to a named file inside it.
                this.MachineFilename = defSettingsDir;
            }
            if (this.HolderFilename == "Default" || this.HolderFilename == "")
            {
                this.HolderFilename = defSettingsDir;
            }
            if (this.ToolFilename == "Default" || this.ToolFilename == "")
            {
                this.ToolFilename = defSettingsDir;
            }
            if (this.MaterialFilename == "Default" || this.MaterialFilename == "")
            {
                this.MaterialFilename = defSettingsDir;
            }
            if (this.SensorFilename == "Default" || this.SensorFilename == "")
            {
                this.SensorFilename = defSettingsDir + "\\IxmeLiaSensorDB.xml";
            }
            // Returns 0 when a file was found and loaded as XML, and -1 when no file exists or it
            // could not be loaded.
            return (rval);
        }

        //===================================
        //
        // Read (parse) the Prefs elements from a file
        //
        //===================================
        public int FileReadParams(XmlNode Node)
        {
            // Rejects any node other than the root element that FileWriteParams writes, returning
            // -1 without touching any field.
            if (Node.Name != "TxfPreferences")
            {
                return (-1);
            }
            int i, j;
            string[] CPinfo;

            // Walks the root's children in document order through NextSibling; comment or text
            // nodes match no name and are skipped like unknown elements.
            XmlNode nd = Node.FirstChild;
            // Next free slot in CustomerList; each Customer element fills one slot in file order.
            int CustomerCount = 0;
            // Any conversion error stops the walk and returns -1, but fields already assigned from
            // earlier elements keep their new values, leaving the object partly updated.
            try
            {
                while (nd != null)
                {
                    // Unknown element names match no case and are ignored, so a file with extra
                    // elements still loads; a missing element leaves its field unchanged.
                    switch (nd.Name)
                    {
                        case ("MetricUnits"):
                            // Integer fields are parsed from InnerXml with Convert.ToInt32, so an
                            // empty element or non-numeric text throws and ends the whole read.
                            this.MetricUnits = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ShowProgress"):
                            this.ShowProgress = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("DaqType"):
                            this.DaqType = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("DaqNumber"):
                            // String fields use InnerText, which returns the unescaped text, so
                            // characters escaped by the writer, such as an ampersand in a path,
                            // come back as written.
                            this.DaqName = nd.InnerText;
                            break;
                        case ("NetworkDongle"):
                            this.NetworkDongle = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ArtifactComPort"):
                            this.ArtifactComPort = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("AutoNaming"):
                            this.AutoNaming = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("StackupNaming"):
                            this.StackupNaming = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("CheckMeasure"):
                            this.BlueCheckMeasure = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("Balloons"):
                            this.Balloons = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("RightPaneWidth"):
                            this.RHPWidth = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("HoverOverGraphs"):
                            this.HoverOverGraphs = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("PlotLineWidth"):
                            this.PlotLineWidth = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ShowRange"):
                            this.ShowRange = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ShowCompare"):
                            this.ShowCompare = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ShowAltTool"):
                            this.ShowAltTool = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ShowModal"):
                            this.ShowModal = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ShowCC"):
                            this.ShowCC = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("ShowDynamics"):
                            this.ShowDynamics = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("CrossEnable"):
                            this.DcCrossEnable = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("LobeFitMaxModes"):
                            this.LobeFitMaxModes = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("LobeFitMinModes"):
                            this.LobeFitMinModes = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("LobeFitUseResiduals"):
                            this.LobeFitUseResiduals = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("LobeFitUseCoherence"):
                            this.LobeFitUseCoherence = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("LobeFitSetRange"):
                            // Doubles are parsed with the current thread culture, so callers need
                            // a culture whose decimal separator is a dot, as FileRead sets up, for
                            // values written by FileWrite to read back correctly.
                            this.LobeFitSetRange = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("LobeFitErrorLimit"):
                            this.LobeFitErrorLimit = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("LobeFitMaxStiffness"):
                            this.LobeFitMaxStiffness = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("LobeFitMaxDamping"):
                            this.LobeFitMaxDamping = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("LobeFitMinDamping"):
                            this.LobeFitMinDamping = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("RcsaFitMaxModes"):
                            this.RcsaFitMaxModes = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("RcsaFitMinModes"):
                            this.RcsaFitMinModes = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("RcsaFitUseResiduals"):
                            this.RcsaFitUseResiduals = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("RcsaFitUseCoherence"):
                            this.RcsaFitUseCoherence = System.Convert.ToInt32(nd.InnerXml);
                            break;
                        case ("RcsaFitSetRange"):
                            this.RcsaFitSetRange = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("RcsaFitCohWidthLo"):
                            this.RcsaFitCohWidthLo = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("RcsaFitCohWidthHi"):
                            this.RcsaFitCohWidthHi = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("RcsaFitErrorLimit"):
                            this.RcsaFitErrorLimit = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("RcsaFitMaxStiffness"):
                            this.RcsaFitMaxStiffness = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("RcsaFitMaxDamping"):
                            this.RcsaFitMaxDamping = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("RcsaFitMinDamping"):
                            this.RcsaFitMinDamping = System.Convert.ToDouble(nd.InnerXml);
                            break;
                        case ("DataDirectory"):
                            this.DataDirectory = nd.InnerText;
                            break;
                        case ("ArtifactDirectory"):
                            this.ArtifactDirectory = nd.InnerText;
                            break;
                        case ("SetupFilename"):
                            this.SetupFilename = nd.InnerText;
                            break;
                        case ("MaterialFilename"):
                            this.MaterialFilename = nd.InnerText;
                            break;
                        case ("SensorFilename"):
                            this.SensorFilename = nd.InnerText;
                            break;
                        case ("MachineFilename"):
                            this.MachineFilename = nd.InnerText;
                            break;
                        case ("HolderFilename"):
                            this.HolderFilename = nd.InnerText;
                            break;
                        case ("ToolFilename"):
                            this.ToolFilename = nd.InnerText;
                            break;
                        case ("FtpSite"):
                            this.FtpSite = nd.InnerText;
                            break;
                        case ("FtpFolder"):
                            this.FtpFolder = nd.InnerText;
                            break;
                        case ("MtgpUser"):
                            this.MtgpUser = nd.InnerText;
                            break;
                        case ("MtgpPass"):
                            this.MtgpPass = nd.InnerText;
                            break;
                        // RecentFileN goes to slot N-1, mirroring the one-based names written by
                        // FileWriteParams.
                        case ("RecentFile1"):
                            this.RecentFile[0] = nd.InnerText;
                            break;
                        case ("RecentFile2"):
                            this.RecentFile[1] = nd.InnerText;
                            break;
                        case ("RecentFile3"):
                            this.RecentFile[2] = nd.InnerText;
                            break;
                        case ("RecentFile4"):
                            this.RecentFile[3] = nd.InnerText;
                            break;
                        case ("RecentFile5"):
                            this.RecentFile[4] = nd.InnerText;
                            break;
                        case ("RecentFile6"):
                            this.RecentFile[5] = nd.InnerText;
                            break;
                        case ("RecentFile7"):
                            this.RecentFile[6] = nd.InnerText;
                            break;
                        case ("RecentFile8"):
                            this.RecentFile[7] = nd.InnerText;
                            break;
                        case ("RecentFile9"):
                            this.RecentFile[8] = nd.InnerText;
                            break;
                        case ("RecentFile10"):
                            this.RecentFile[9] = nd.InnerText;
                            break;
                        case ("Customer"):
                            // Customers fill slots 0, 1, 2 and so on in the order they appear in
                            // the file, whatever slots they held when written.
                            this.CustomerList[CustomerCount] = nd.InnerText;
                            CustomerCount++;
                            break;
                    }
                    // Style elements are checked after the switch because their names carry an
                    // index and cannot be matched by a fixed case label.
                    if (nd.Name.StartsWith("PlotSeriesStyle"))
                    {
                        // 15 is the length of "PlotSeriesStyle", so the rest of the name is the
                        // series index; PlotSeriesStyle48 gives 48. A non-numeric suffix throws
                        // and ends the read with -1.
                        i = System.Convert.ToInt32(nd.Name.Substring(15));
                        // Indices outside the array are skipped without error, and the series keep
                        // their current styles.
                        if (i >= 0 && i < this.PlotSeries.Length)
                        {
                            CPinfo = nd.InnerXml.Split(' ');
                            // A value without exactly four tokens, such as one with a colour
                            // missing, is ignored, and the series keeps its current style.
                            if (CPinfo.Length == 4)
                            {
                                this.PlotSeries[i].LineType = System.Convert.ToInt32(CPinfo[0]);
                                this.PlotSeries[i].LineThickness = System.Convert.ToInt32(CPinfo[1]);
                                // Color.FromArgb rebuilds alpha, red, green and blue from the
                                // signed integer that ToArgb wrote; -16776961 gives opaque blue.
                                this.PlotSeries[i].LineColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(CPinfo[2]));
                                this.PlotSeries[i].FillColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(CPinfo[3]));
                            }
                        }
                    }
                    if (nd.Name.StartsWith("CompareSeriesStyle"))
                    {
                        // 18 is the length of "CompareSeriesStyle"; CompareSeriesStyle3_50 leaves
                        // "3_50", which splits into file 3 and series 50.
                        CPinfo = nd.Name.Substring(18).Split('_');
                        // This inner catch drops only the bad compare entry, including indices
                        // beyond the 20 x 201 array, and the walk goes on with the next element.
                        try
                        {
                            if (CPinfo.Length == 2)
                            {
                                i = System.Convert.ToInt32(CPinfo[0]);
                                j = System.Convert.ToInt32(CPinfo[1]);
                                CPinfo = nd.InnerXml.Split(' ');
                                if (CPinfo.Length == 4)
                                {
                                    this.CompareSeries[i, j].LineType = System.Convert.ToInt32(CPinfo[0]);
                                    this.CompareSeries[i, j].LineThickness = System.Convert.ToInt32(CPinfo[1]);
                                    this.CompareSeries[i, j].LineColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(CPinfo[2]));
                                    this.CompareSeries[i, j].FillColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(CPinfo[3]));
                                }
                            }

                        }
                        catch
                        {
                        }
                    }
                    // The step comes after both prefix tests, so each element is checked by the
                    // switch and by both style tests exactly once.
                    nd = nd.NextSibling;
                }
            }
            catch
            {
                return (-1);
            }


            // 0 means every child was processed without an exception, not that every preference
            // was present in the file.
            return (0);
        }
    }
}
