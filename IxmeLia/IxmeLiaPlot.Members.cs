using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    public enum LineTypes { Solid = 0, DashedLine }

    public enum RangeAdjType { NewRange = 0, SaveCurrentRange = 1, PrevRange = 2 }

    public enum MouseState { None, ZoomingRegion, SelectingModeMag, SelectingModeFreq, SelectingModeDamp }

    public delegate void FFTMovedHandler(object sender, FFTMovedEventArgs e);

    public delegate void FFTLengthHandler(object sender, FFTLengthEventArgs e);

    /// <summary>
    /// The FFT window of a pane was moved; Start is its new left edge in X units.
    /// </summary>
    public class FFTMovedEventArgs : EventArgs
    {
        public double Start;
        public FFTMovedEventArgs(double start) { Start = start; }
    }

    /// <summary>
    /// The FFT window of a pane changed length; Length is its width in X units.
    /// </summary>
    public class FFTLengthEventArgs : EventArgs
    {
        public double Length;
        public FFTLengthEventArgs(double length) { Length = length; }
    }

    public partial class IxmeLiaPlot : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Replaces the panes with count fresh ones, stacked at equal heights.
        /// </summary>
        public void SetGraphCount(int count)
        {
            int i;
            if (G != null)
            {
                for (i = 0; i < G.Length; i++)
                {
                    Controls.Remove(G[i]);
                    G[i].Dispose();
                }
            }

            G = new IxmeLiaPlotPane[count];
            for (i = 0; i < count; i++)
            {
                G[i] = new IxmeLiaPlotPane(this);
                G[i].GraphMouseUp += new MouseEventHandler(this.MaxPlotClass_GraphMouseUp);
                G[i].GraphCommandKey += new KeyEventHandler(this.MaxPlotClass_GraphCommandKey);
                G[i].SetActivePlotPane += new EventHandler(this.MaxPlotClass_SetActivePlotPane);
                G[i].FFTMoved += new FFTMovedHandler(this.OnFFTMoved);
                G[i].FFTLengthChanged += new FFTLengthHandler(this.OnFFTLengthChanged);
                G[i].ContextMenuStrip = GraphMenu;
                G[i].GraphBox.ContextMenuStrip = GraphMenu;
            }
            for (i = 0; i < count; i++) Controls.Add(G[i]);
            if (ActivePane >= count) ActivePane = 0;
            LayoutPanes();
            Invalidate();
        }

        // The panes sit left of the splitter, inset 4 pixels so the active strip painted by
        // MaxPlotClass_Paint shows round the active one.
        private void LayoutPanes()
        {
            if (G == null) return;
            int h = ClientSize.Height;
            for (int i = 0; i < G.Length; i++)
                G[i].SetBounds(4, i * h / G.Length + 4, Math.Max(1, splitter1.Left - 8), Math.Max(1, h / G.Length - 8));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutPanes();
        }

        // Index of the point of series s whose X lies nearest x.
        private int NearestPoint(int s, double x)
        {
            int i, best = 0;
            for (i = 1; i < S[s].YData.Length; i++)
                if (Math.Abs(S[s].XValue(i) - x) < Math.Abs(S[s].XValue(best) - x)) best = i;
            return best;
        }

        /// <summary>
        /// Mode 0 puts the cursor on the point nearest X = value, 1 steps value points from where
        /// it is, 2 and 3 go to the series' minimum and maximum.
        /// </summary>
        public void MoveCursor(int mode, double value)
        {
            int i, k, s;
            if (!ValidGraph(ActivePane)) return;
            IxmeLiaPlotPane P = G[ActivePane];
            s = P.CursorSeries;
            if (!ValidSeries(s)) return;

            k = NearestPoint(s, mode == 0 ? value : P.CursorXLocation);
            if (mode == 1) k = Math.Max(0, Math.Min(S[s].YData.Length - 1, k + (int)value));
            if (mode == 2 || mode == 3)
            {
                for (i = 0; i < S[s].YData.Length; i++)
                {
                    if (S[s].YData[i] == double.MaxValue) continue;
                    if (S[s].YData[k] == double.MaxValue
                        || (mode == 2 && S[s].YValue(i) < S[s].YValue(k))
                        || (mode == 3 && S[s].YValue(i) > S[s].YValue(k))) k = i;
                }
            }
            P.CursorXLocation = S[s].XValue(k);
            WriteToCursors(false);
            P.GraphBox.Invalidate();
        }

        /// <summary>
        /// Gives each pane whose cursor series is no longer among its valid series its first one
        /// (or -1).
        /// </summary>
        public void CursorSeriesCheck()
        {
            if (G == null) return;
            for (int j = 0; j < G.Length; j++)
            {
                if (ValidSeries(G[j].CursorSeries) && SeriesToIndex(j, G[j].CursorSeries) >= 0) continue;
                G[j].CursorSeries = -1;
                for (int i = G[j].Ser.Length - 1; i >= 0; i--)
                    if (ValidSeries(G[j].Ser[i])) G[j].CursorSeries = G[j].Ser[i];
            }
        }

        private string PaneText()
        {
            return ActivePane == 0 ? "(Top Plot)" : "(Bottom Plot)";
        }

        // Fills the list with the names of the active pane's valid series and selects sel.
        private void ListSeries(ComboBox cb, int sel)
        {
            cb.Items.Clear();
            for (int i = 0; IndexToSeries(i) >= 0; i++)
            {
                cb.Items.Add(S[IndexToSeries(i)].Name ?? "");
                if (IndexToSeries(i) == sel) cb.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Cursor X and Y of the first pane (tbCursorX/Y), the second (X2/Y2) and their difference
        /// (X3/Y3).
        /// </summary>
        public void WriteToCursors(bool reList)
        {
            if (!ValidGraph(ActivePane)) return;
            lbCursorPlot.Text = PaneText();
            if (reList) ListSeries(cbCursorSeries, G[ActivePane].CursorSeries);

            TextBox[] tx = { tbCursorX, tbCursorX2 }, ty = { tbCursorY, tbCursorY2 };
            double[] x = new double[2], y = new double[2];
            int n = 0;
            for (int j = 0; j < G.Length && j < 2; j++)
            {
                int s = G[j].CursorSeries;
                tx[j].Text = "";
                ty[j].Text = "";
                if (!ValidSeries(s)) continue;
                x[j] = G[j].CursorXLocation;
                y[j] = S[s].YValue(NearestPoint(s, x[j]));
                tx[j].Text = PrintBestFormat(x[j]);
                ty[j].Text = PrintBestFormat(y[j]);
                n++;
            }
            Label[] ux = { lbCursorXUnits, lbCursorXUnits2, lbCursorXUnits3 }, uy = { lbCursorYUnits, lbCursorYUnits2, lbCursorYUnits3 };
            for (int j = 0; j < 3; j++)
            {
                ux[j].Text = G[j < G.Length && j < 2 ? j : 0].XTitle;
                uy[j].Text = G[j < G.Length && j < 2 ? j : 0].YTitle;
            }
            tbCursorX3.Text = n == 2 ? PrintBestFormat(x[1] - x[0]) : "";
            tbCursorY3.Text = n == 2 ? PrintBestFormat(y[1] - y[0]) : "";
        }

        /// <summary>
        /// Max, min, average, RMS and peak-to-peak of the chosen series over all of it, the X
        /// window shown or the pane's FFT window.
        /// </summary>
        public void WriteToSigProp(bool reList)
        {
            int i, n = 0, s;
            double max = double.MinValue, min = double.MaxValue, sum = 0, sq = 0, x, y;
            if (!ValidGraph(ActivePane)) return;
            IxmeLiaPlotPane P = G[ActivePane];
            lbSigPropPlot.Text = PaneText();
            s = IndexToSeries(cbSigPropSeries.SelectedIndex);
            if (reList)
            {
                if (s < 0) s = IndexToSeries(0);
                ListSeries(cbSigPropSeries, s);
            }

            TextBox[] tb = { tbSigMax, tbSigMin, tbSigAvg, tbSigRMS, tbSigPTP };
            foreach (TextBox t in tb) t.Text = "";
            if (!ValidSeries(s)) return;

            double lo = double.MinValue, hi = double.MaxValue;
            if (rbSigPropWin.Checked) { lo = P.AxisRange.XMin; hi = P.AxisRange.XMax; }
            if (rbSigPropFFT.Checked) { lo = P.FFTStart; hi = P.FFTStart + P.FFTWidth; }
            for (i = 0; i < S[s].YData.Length; i++)
            {
                x = S[s].XValue(i);
                if (x < lo || x > hi || S[s].YData[i] == double.MaxValue) continue;
                y = S[s].YValue(i);
                if (y > max) max = y;
                if (y < min) min = y;
                sum += y;
                sq += y * y;
                n++;
            }
            if (n == 0) return;
            double[] v = { max, min, sum / n, Math.Sqrt(sq / n), max - min };
            for (i = 0; i < tb.Length; i++) tb[i].Text = PrintBestFormat(v[i]);
        }

        public void WriteToRangeBoxes()
        {
            if (!ValidGraph(ActivePane)) return;
            RangeStruct R = G[ActivePane].AxisRange;
            lbRangePlot.Text = PaneText();
            tbXRangeMin.Text = R.XMin.ToString("G6");
            tbXRangeMax.Text = R.XMax.ToString("G6");
            tbXRangeDivs.Text = R.XDivs.ToString();
            tbYRangeMin.Text = R.YMin.ToString("G6");
            tbYRangeMax.Text = R.YMax.ToString("G6");
            tbYRangeDivs.Text = R.YDivs.ToString();
            tbYRRangeMin.Text = R.YRMin.ToString("G6");
            tbYRRangeMax.Text = R.YRMax.ToString("G6");
        }

        public void WriteToHarmFilters()
        {
            if (!ValidGraph(ActivePane)) return;
            tbCursorHarmonics.Text = G[ActivePane].CursorHarmonics.ToString();
        }

        public void WriteToFFT()
        {
            if (!ValidGraph(ActivePane)) return;
            lbFftPlot.Text = PaneText();
        }

        /// <summary>
        /// Rows of lbModes in the layout lbModes_MouseDown copies: frequency, stiffness (N/m, or
        /// lb/in when not metric) and damping in percent.
        /// </summary>
        public void WriteToModal(bool reList)
        {
            lbModalPlot.Text = PaneText();
            lbModalHeaderStiffness.Text = MetricUnits == 1 ? "Stiffness (N/m)" : "Stiffness (lb/in)";
            lbModalCount.Text = (Modes == null ? 0 : Modes.Length).ToString() + " modes";
            if (!reList) return;
            int sel = lbModes.SelectedIndex;
            lbModes.Items.Clear();
            if (Modes == null) return;
            foreach (ModeShape m in Modes)
                lbModes.Items.Add(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}", m.Frequency,
                    MetricUnits == 1 ? m.Stiffness : m.Stiffness * 0.0254 * 0.224809, m.Damping * 100));
            if (sel < lbModes.Items.Count) lbModes.SelectedIndex = sel;
        }
    }
}
