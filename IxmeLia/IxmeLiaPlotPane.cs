/*
 * Draws one graph of the plot, plus the overlays and mouse handling on top of it. Three parallel
 * arrays sized to plot.MAXSERIES (Ser, Ena, YAxis) choose which Plot.S series are drawn and
 * against which Y range. Painting caches the grid, traces, mode lines and labels in a bitmap,
 * which is rebuilt only on a resize or when RedrawAll is set. Each paint then adds the cursor, the
 * FFT window and the zoom band on top. A left drag either tracks a zoom band or, on the FFT tab,
 * places the FFT window; every release is forwarded through GraphMouseUp.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// One graph of IxmeLiaPlot: draws the plot's series that sit in its slots, with axes, grid,
    /// cursor and zoom band, and hands its mouse and key events to the plot.
    /// </summary>
    public class IxmeLiaPlotPane : UserControl
    {
        public Control GraphBox;
        public IxmeLiaPlot Plot;
        /// <summary>
        /// AxisRange is the range that XPix, YPix and the axis labels use. All three ranges start
        /// equal to the default range set in the constructor.
        /// </summary>
        public RangeStruct AxisRange, AxisExtents, StoredRange;
        public RangeStruct[] AxisPrevious = new RangeStruct[5];
        public int RangeInit;
        /// <summary>
        /// Changing ranges or series needs this set, or the cached bitmap keeps showing the old
        /// picture.
        /// </summary>
        public bool RedrawAll = true;
        public bool GridLines = true;
        /// <summary>
        /// A value of -1 hides the cursor; any value of 0 or more draws it.
        /// </summary>
        public int CursorSeries = -1;
        public double CursorXLocation;
        public int CursorHarmonics;
        /// <summary>
        /// Ser holds an index into Plot.S, or -1 for an empty slot; YAxis 0 selects YMin/YMax, and
        /// any other value selects YRMin/YRMax.
        /// </summary>
        public int[] Ser;
        public bool[] Ena;
        public int[] YAxis;
        public MouseState MouseCaptured = MouseState.None;
        public int StartX, StartY, EndX, EndY;
        public string Title = "", XTitle = "", YTitle = "";
        public int XAxisFormat;
        public double TxfArrowWidth;
        /// <summary>
        /// The FFT window in X units, drawn when the FFT tab's show box is checked.
        /// </summary>
        public double FFTStart, FFTWidth;

        public event MouseEventHandler GraphMouseUp;
        public event KeyEventHandler GraphCommandKey;
        public event EventHandler SetActivePlotPane;
        public event FFTMovedHandler FFTMoved;
        public event FFTLengthHandler FFTLengthChanged;

        /// <summary>
        /// Cached image of the static part of the graph, owned and disposed by the paint handler.
        /// </summary>
        private Bitmap Back;

        public IxmeLiaPlotPane(IxmeLiaPlot plot)
        {
            Plot = plot;
            Ser = new int[plot.MAXSERIES];
            Ena = new bool[plot.MAXSERIES];
            YAxis = new int[plot.MAXSERIES];
            // The arrays must exist before this call, since it walks Ser.Length. XMin keeps its
            // struct default, so the start range is X 0..1 and Y -1..1.
            ClearAllSeries();
            AxisRange.XMax = 1;
            AxisRange.YMin = -1;
            AxisRange.YMax = 1;
            AxisRange.YRMin = -1;
            AxisRange.YRMax = 1;
            AxisRange.XDivs = 5;
            AxisRange.YDivs = 6;
            AxisExtents = AxisRange;
            StoredRange = AxisRange;
            for (int i = 0; i < 5; i++) AxisPrevious[i] = AxisRange;

            PictureBox box = new PictureBox();
            box.Dock = DockStyle.Fill;
            box.BackColor = Color.White;
            box.Paint += new PaintEventHandler(this.GraphBox_Paint);
            box.MouseDown += new MouseEventHandler(this.GraphBox_MouseDown);
            box.MouseMove += new MouseEventHandler(this.GraphBox_MouseMove);
            box.MouseUp += new MouseEventHandler(this.GraphBox_MouseUp);
            GraphBox = box;
            Controls.Add(box);
        }

        public void ClearAllSeries()
        {
            for (int i = 0; i < Ser.Length; i++)
            {
                Ser[i] = -1;
                Ena[i] = false;
                YAxis[i] = 0;
            }
            RedrawAll = true;
        }

        public double XScreenToValue(int x, double max, double min, int width)
        {
            // Linear map from pixel to value, for example x=50, width=200, min=0, max=10 gives
            // 2.5.
            return min + (max - min) * x / width;
        }

        public double YScreenToValue(int y, double max, double min, int height)
        {
            // Screen Y grows downward, so y=0 maps to max; with height 100 and range -1..1, y=25
            // gives 1 - 2*25/100 = 0.5.
            return max - (max - min) * y / height;
        }

        private int XPix(double x)
        {
            // With X 0..10 on 200 px, x=2.5 maps to 50; the ±30000 clamp keeps points far outside
            // a deep zoom within int range before the cast.
            return (int)Math.Max(-30000, Math.Min(30000, (x - AxisRange.XMin) * GraphBox.Width / (AxisRange.XMax - AxisRange.XMin)));
        }

        private int YPix(double y, double max, double min)
        {
            return (int)Math.Max(-30000, Math.Min(30000, (max - y) * GraphBox.Height / (max - min)));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Subscribers see the key first; setting Handled stops it from reaching the base form
            // processing.
            if (GraphCommandKey != null)
            {
                KeyEventArgs k = new KeyEventArgs(keyData);
                GraphCommandKey(this, k);
                if (k.Handled) return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void GraphBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Raised for any button, before the left-button check.
            if (SetActivePlotPane != null) SetActivePlotPane(this, e);
            if (e.Button == MouseButtons.Left)
            {
                // Start and end begin equal, so a click without movement gives a zero-sized band.
                StartX = EndX = e.X;
                StartY = EndY = e.Y;
                MouseCaptured = MouseState.ZoomingRegion;
                // Capture keeps move and up events coming when the pointer leaves the box
                // mid-drag.
                GraphBox.Capture = true;
            }
        }

        private void GraphBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseCaptured == MouseState.ZoomingRegion)
            {
                EndX = e.X;
                EndY = e.Y;
                GraphBox.Invalidate();
            }
        }

        private void GraphBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseCaptured == MouseState.ZoomingRegion)
            {
                EndX = e.X;
                EndY = e.Y;
                // On the FFT tab, with the window shown, a drag places the FFT window instead of
                // zooming.
                if (Plot.tabControl1.SelectedTab == Plot.tabFFT && Plot.cbFftShow.Checked && Math.Abs(EndX - StartX) >= 5)
                {
                    // Ordering the ends makes the window width positive whichever way the drag
                    // went.
                    double a = XScreenToValue(Math.Min(StartX, EndX), AxisRange.XMax, AxisRange.XMin, GraphBox.Width);
                    double b = XScreenToValue(Math.Max(StartX, EndX), AxisRange.XMax, AxisRange.XMin, GraphBox.Width);
                    // Clearing the state here stops the dotted zoom band being drawn on the next
                    // paint.
                    MouseCaptured = MouseState.None;
                    // The length event fires only on a width change; FFTMoved fires for every such
                    // drag.
                    if (b - a != FFTWidth)
                    {
                        FFTWidth = b - a;
                        if (FFTLengthChanged != null) FFTLengthChanged(this, new FFTLengthEventArgs(FFTWidth));
                    }
                    FFTStart = a;
                    if (FFTMoved != null) FFTMoved(this, new FFTMovedEventArgs(FFTStart));
                    GraphBox.Invalidate();
                }
            }
            // Every release reaches GraphMouseUp, including other buttons and FFT drags; the pane
            // does no zooming itself.
            if (GraphMouseUp != null) GraphMouseUp(this, e);
            GraphBox.Invalidate();
        }

        private void GraphBox_Paint(object sender, PaintEventArgs e)
        {
            int w = GraphBox.Width, h = GraphBox.Height;
            // A zero-sized box, for example while minimized, cannot back a Bitmap, so painting is
            // skipped.
            if (w <= 0 || h <= 0) return;
            if (Back == null || Back.Width != w || Back.Height != h || RedrawAll)
            {
                if (Back != null) Back.Dispose();
                Back = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(Back))
                    DrawAll(g, w, h);
                RedrawAll = false;
            }
            e.Graphics.DrawImage(Back, 0, 0);

            // These overlays are drawn straight on the screen each paint, so moving them needs
            // only Invalidate, not RedrawAll.
            if (CursorSeries >= 0)
            {
                using (Pen p = new Pen(Color.Red, 1))
                {
                    // The first line at CursorXLocation is solid; the dash style set after it
                    // makes the lines at 2x, 3x and so on dashed. A CursorHarmonics below 1 still
                    // draws one line.
                    for (int k = 1; k <= Math.Max(1, CursorHarmonics); k++)
                    {
                        int x = XPix(CursorXLocation * k);
                        e.Graphics.DrawLine(p, x, 0, x, h);
                        p.DashStyle = DashStyle.Dash;
                    }
                }
            }
            if (Plot.cbFftShow.Checked && FFTWidth > 0)
            {
                e.Graphics.DrawRectangle(Pens.Green, XPix(FFTStart), 0, XPix(FFTStart + FFTWidth) - XPix(FFTStart), h - 1);
            }
            if (MouseCaptured == MouseState.ZoomingRegion)
            {
                using (Pen p = new Pen(Color.Black, 1))
                {
                    p.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, Math.Min(StartX, EndX), Math.Min(StartY, EndY), Math.Abs(EndX - StartX), Math.Abs(EndY - StartY));
                }
            }
        }

        /// <summary>
        /// Grid, enabled series, mode markers, axis numbers and titles; the data fill the whole
        /// box, as XScreenToValue and YScreenToValue assume.
        /// </summary>
        private void DrawAll(Graphics g, int w, int h)
        {
            int i, j, k;
            RangeStruct R = AxisRange;
            Font f = new Font("Arial", 8);
            g.Clear(Color.White);
            bool right = false;

            for (i = 0; i <= R.XDivs; i++)
            {
                // Math.Max guards against zero divisions; with w=201 and XDivs=5 the lines fall at
                // 0, 40, …, 200, the last on the right edge pixel.
                int x = i * (w - 1) / Math.Max(1, R.XDivs);
                if (GridLines) g.DrawLine(Pens.LightGray, x, 0, x, h);
            }
            for (i = 0; i <= R.YDivs; i++)
            {
                int y = i * (h - 1) / Math.Max(1, R.YDivs);
                if (GridLines) g.DrawLine(Pens.LightGray, 0, y, w, y);
            }

            for (j = 0; j < Ser.Length; j++)
            {
                int s = Ser[j];
                // Disabled slots and indices that Plot rejects are skipped.
                if (!Ena[j] || !Plot.ValidSeries(s)) continue;
                MaxPlotSeries D = Plot.S[s];
                // One series on the right axis is enough to turn on the right-hand labels.
                if (YAxis[j] != 0) right = true;
                double max = YAxis[j] == 0 ? R.YMax : R.YRMax, min = YAxis[j] == 0 ? R.YMin : R.YRMin;
                using (Pen p = new Pen(D.LineColor, Math.Max(1, D.LineThickness)))
                {
                    if (D.LineType != (int)LineTypes.Solid) p.DashStyle = DashStyle.Dash;
                    // The flag records whether a previous point exists to join, and is cleared at
                    // each gap so the trace breaks there.
                    bool have = false;
                    Point last = Point.Empty;
                    for (k = 0; k < D.YData.Length; k++)
                    {
                        // A Y of double.MaxValue marks a gap in the trace.
                        if (D.YData[k] == double.MaxValue) { have = false; continue; }
                        Point pt = new Point(XPix(D.XValue(k)), YPix(D.YValue(k), max, min));
                        if (have) g.DrawLine(p, last, pt);
                        else if (D.YData.Length == 1) g.DrawRectangle(p, pt.X - 1, pt.Y - 1, 2, 2);
                        last = pt;
                        have = true;
                    }
                }
            }

            if (Plot.Modes != null)
            {
                using (Pen p = new Pen(Color.Magenta, 1))
                {
                    p.DashStyle = DashStyle.Dot;
                    // Each mode frequency becomes a dotted magenta vertical line across the full
                    // height.
                    foreach (ModeShape m in Plot.Modes)
                        g.DrawLine(p, XPix(m.Frequency), 0, XPix(m.Frequency), h);
                }
            }

            // The border is drawn after the traces so it stays on top of them.
            g.DrawRectangle(Pens.Black, 0, 0, w - 1, h - 1);
            for (i = 0; i <= R.XDivs; i++)
            {
                int x = i * (w - 1) / Math.Max(1, R.XDivs);
                string t = Plot.PrintBestFormat(R.XMin + (R.XMax - R.XMin) * i / Math.Max(1, R.XDivs));
                // Labels are centred on their grid line but clamped inside the box, and sit 28 px
                // up, above the X title at h - 15.
                g.DrawString(t, f, Brushes.Black, Math.Max(0, Math.Min(w - g.MeasureString(t, f).Width, x - g.MeasureString(t, f).Width / 2)), h - 28);
            }
            for (i = 0; i <= R.YDivs; i++)
            {
                // The -6 centres the text on the grid line, and the clamp keeps the top and bottom
                // labels inside the box.
                int y = Math.Max(0, Math.Min(h - 14, i * (h - 1) / Math.Max(1, R.YDivs) - 6));
                g.DrawString(Plot.PrintBestFormat(R.YMax - (R.YMax - R.YMin) * i / Math.Max(1, R.YDivs)), f, Brushes.Black, 2, y);
                if (right)
                {
                    string t = Plot.PrintBestFormat(R.YRMax - (R.YRMax - R.YRMin) * i / Math.Max(1, R.YDivs));
                    // Right-axis labels are right-aligned against the right edge, 2 px in.
                    g.DrawString(t, f, Brushes.Black, w - 2 - g.MeasureString(t, f).Width, y);
                }
            }
            using (Font tf = new Font("Arial", 9, FontStyle.Bold))
            {
                g.DrawString(Title, tf, Brushes.Black, (w - g.MeasureString(Title, tf).Width) / 2, 2);
                g.DrawString(XTitle, f, Brushes.Black, (w - g.MeasureString(XTitle, f).Width) / 2, h - 15);
                // After the -90 rotation the text runs upward from this origin, so starting at (h
                // + text width) / 2 centres it vertically; ResetTransform keeps the rotation off
                // any later drawing.
                g.TranslateTransform(66, (h + g.MeasureString(YTitle, f).Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(YTitle, f, Brushes.Black, 0, 0);
                g.ResetTransform();
            }
            f.Dispose();
        }
    }
}
