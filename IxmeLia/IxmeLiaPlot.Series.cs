/*
 * Keeps a table S of data series and an array G of plot panes, and turns mouse, key, tab and
 * button events into series, range, cursor and legend changes. Series data is copied into S by
 * SetSeriesData and attached to a pane by GraphAddSeries, which fills the pane's parallel slot
 * arrays Ser, Ena and YAxis, where -1 marks a free slot. Axis ranges are built by
 * GraphComputeRange and applied through GraphSetRange, which keeps a five-deep undo history in
 * AxisPrevious and can copy the X limits to the other panes when LinkXAxes is 1. ActivePane
 * selects the pane that the legend, cursor, range and FFT controls act on. RedrawAll and
 * GraphSetRange rewrite the readouts of the selected tab and mark panes for a full repaint.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxmeLia
{
    public partial class IxmeLiaPlot : UserControl
    {
        /// <summary>
        /// Ends a mouse gesture on a pane, and the sender must be that pane. In ZoomingRegion mode,
        /// a drag of at least 5 pixels both ways zooms to the rectangle, and a press that moves
        /// less than 5 pixels both ways counts as a click. A drag that is wide but flat, such as
        /// from (100,200) to (103,50), does neither. Modal selection modes re-run the estimate for
        /// the selected mode. The capture state is cleared last in every case.
        /// </summary>
        public void MaxPlotClass_GraphMouseUp(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                int a, s, h, w;
                double wX;
                IxmeLiaPlotPane P = (IxmeLiaPlotPane)sender;
                h = P.GraphBox.Height;
                w = P.GraphBox.Width;

                if (P.MouseCaptured == MouseState.ZoomingRegion)
                {
                    // Puts the left edge in StartX whichever way the drag went.
                    if (P.StartX > P.EndX) { a = P.EndX; P.EndX = P.StartX; P.StartX = a; }
                    // Pixel rows grow downward, so after this swap StartY is the lower edge on
                    // screen and maps to the smaller value (YMin), while EndY maps to YMax.
                    if (P.StartY < P.EndY) { a = P.EndY; P.EndY = P.StartY; P.StartY = a; }
                    if (P.EndX - P.StartX >= 5 && P.StartY - P.EndY >= 5 && w > 0 && h > 0)
                    {
                        // R starts as a copy of the pane's range, so XDivs and YDivs carry over
                        // unchanged into the zoomed range.
                        RangeStruct R = P.AxisRange;

                        R.XMin = G[ActivePane].XScreenToValue(P.StartX, P.AxisRange.XMax, P.AxisRange.XMin, P.GraphBox.Width);
                        R.XMax = G[ActivePane].XScreenToValue(P.EndX, P.AxisRange.XMax, P.AxisRange.XMin, P.GraphBox.Width);
                        R.YMin = G[ActivePane].YScreenToValue(P.StartY, P.AxisRange.YMax, P.AxisRange.YMin, P.GraphBox.Height);
                        R.YMax = G[ActivePane].YScreenToValue(P.EndY, P.AxisRange.YMax, P.AxisRange.YMin, P.GraphBox.Height);
                        // The right axis takes the same pixel rows but maps them through its own
                        // YR limits, so both Y axes zoom to the same screen band.
                        R.YRMin = G[ActivePane].YScreenToValue(P.StartY, P.AxisRange.YRMax, P.AxisRange.YRMin, P.GraphBox.Height);
                        R.YRMax = G[ActivePane].YScreenToValue(P.EndY, P.AxisRange.YRMax, P.AxisRange.YRMin, P.GraphBox.Height);

                        // SaveCurrentRange is passed so the range in force is pushed onto the
                        // previous-range history, which lets the zoom be undone.
                        GraphSetRange(GraphGetIndex(P), (int)RangeAdjType.SaveCurrentRange, R);
                    }

                    if (P.EndX - P.StartX < 5 && P.StartY - P.EndY < 5)
                    {
                        // The cursor moves only while the cursor tab is shown and the pane has a
                        // series in range to follow; mode 0 takes an X value, as the typed-in X
                        // box does.
                        if ((tabControl1.SelectedTab == tabCursors) && P.CursorSeries >= 0 && P.CursorSeries < MAXSERIES)
                        {
                            s = P.CursorSeries;
                            if (s >= 0 && s < MAXSERIES)
                            {
                                // The click's pixel column is converted to an X value with this
                                // pane's current limits and box width.
                                wX = G[ActivePane].XScreenToValue(e.X, P.AxisRange.XMax, P.AxisRange.XMin, P.GraphBox.Width);
                                MoveCursor(0, wX);
                            }
                        }

                        if (tabControl1.SelectedTab == tabTxfMeas)
                        {
                            wX = G[ActivePane].XScreenToValue(e.X, P.AxisRange.XMax, P.AxisRange.XMin, P.GraphBox.Width);
                            // Hit k is drawn from X = k (MeasureAcquire's XOffset), so a click at X
                            // = 2.04 gives item 2, which owns series 104 and 105.
                            a = (int)Math.Floor(wX);
                            // Clicks left of X = 0 or at X = 50 and beyond toggle nothing, but the
                            // panes below are still repainted. The pair's first series decides the
                            // new state, and the second follows it.
                            if (a >= 0 && a < 50)
                            {
                                if (S[100 + a * 2].LineType == (int)LineTypes.DashedLine)
                                {
                                    S[100 + a * 2].LineType = (int)LineTypes.Solid;
                                    S[101 + a * 2].LineType = (int)LineTypes.Solid;
                                }
                                else
                                {
                                    S[100 + a * 2].LineType = (int)LineTypes.DashedLine;
                                    S[101 + a * 2].LineType = (int)LineTypes.DashedLine;
                                }
                            }

                            // Every pane is flagged for a full redraw, and Update paints it at
                            // once instead of waiting for the message loop.
                            for (a = 0; a < G.Length; a++)
                            {
                                G[a].RedrawAll = true;
                                G[a].GraphBox.Invalidate();
                                G[a].GraphBox.Update();
                            }

                        }

                    }

                }

                if (P.MouseCaptured == MouseState.SelectingModeMag
                    || P.MouseCaptured == MouseState.SelectingModeFreq
                    || P.MouseCaptured == MouseState.SelectingModeDamp)
                {
                    // The estimate runs only for a selected mode that exists in Modes, but the
                    // modal readout is rewritten and ModalUpdate is raised either way.
                    int m = this.lbModes.SelectedIndex;
                    if (Modes != null && m >= 0 && m < Modes.Length)
                    {
                        ModalEstimate(m);
                    }
                    WriteToModal(true);
                    if (this.ModalUpdate != null)
                        this.ModalUpdate(this, null);
                    for (a = 0; a < G.Length; a++)
                        G[a].GraphBox.Invalidate();
                    RedrawAll(true);

                }

                // Clearing the mode stops later mouse moves from continuing the gesture, and
                // releasing capture returns mouse input to normal routing.
                P.MouseCaptured = MouseState.None;
                P.GraphBox.Capture = false;
            }
        }


        /// <summary>
        /// Handles arrow keys on a pane, found by reference in G; a sender that is not a pane is
        /// ignored. Outside the cursor tab the keys pan by a tenth of the visible span: with X from
        /// 0 to 50, Left gives -5 to 45. Up and Down shift both Y axes, each by a tenth of its own
        /// span. On the cursor tab the keys step the cursor or send it to modes 2 and 3, as the Min
        /// and Max buttons do.
        /// </summary>
        public void MaxPlotClass_GraphCommandKey(object sender, KeyEventArgs e)
        {
            int a, ind = -1;

            if (G == null)
                return;

            // The loop does not stop early, so if a pane appeared twice the last index would win.
            for (a = 0; a < G.Length; a++)
            {
                if (sender == G[a])
                {
                    ind = a;
                }
            }

            if (ind == -1)
                return;

            if (tabControl1.SelectedTab != tabCursors)
            {
                if (e.KeyData == Keys.Left)
                {
                    GraphScrollRange(ind, -(G[ind].AxisRange.XMax - G[ind].AxisRange.XMin) * 0.1, 0, 0);
                }

                if (e.KeyData == Keys.Right)
                {
                    GraphScrollRange(ind, (G[ind].AxisRange.XMax - G[ind].AxisRange.XMin) * 0.1, 0, 0);
                }

                if (e.KeyData == Keys.Down)
                {
                    GraphScrollRange(ind, 0, -(G[ind].AxisRange.YMax - G[ind].AxisRange.YMin) * 0.1, -(G[ind].AxisRange.YRMax - G[ind].AxisRange.YRMin) * 0.1);
                }

                if (e.KeyData == Keys.Up)
                {
                    GraphScrollRange(ind, 0, (G[ind].AxisRange.YMax - G[ind].AxisRange.YMin) * 0.1, (G[ind].AxisRange.YRMax - G[ind].AxisRange.YRMin) * 0.1);
                }
            }
            else // cursor tab
            {
                if (e.KeyData == Keys.Left)
                    MoveCursor(1, -1);

                if (e.KeyData == Keys.Right)
                    MoveCursor(1, 1);

                if (e.KeyData == Keys.Down)
                    MoveCursor(2, 0);

                if (e.KeyData == Keys.Up)
                    MoveCursor(3, 0);


            }


            // KeyData must equal the bare key, so Shift+Left and the like are neither acted on nor
            // marked handled, and other keys pass on to the pane.
            if (e.KeyData == Keys.Left || e.KeyData == Keys.Right ||
                e.KeyData == Keys.Down || e.KeyData == Keys.Up)
                e.Handled = true;
        }


        /// <summary>
        /// Makes the sending pane active and focused, then rewrites the readouts of every tab, not
        /// only the selected one, before raising ActivePaneChanged. A sender that is not in G
        /// leaves ActivePane unchanged, but the refresh and the event still happen.
        /// </summary>
        public void MaxPlotClass_SetActivePlotPane(object sender, EventArgs e)
        {
            int i;
            if (G == null)
                return;

            for (i = 0; i < G.Length; i++)
            {
                if (sender == G[i])
                {
                    ActivePane = i;
                    G[i].Focus();
                }
            }

            this.Invalidate();
            this.Update();
            WriteToLegend();
            WriteToRangeBoxes();
            WriteToCursors(true);
            WriteToSigProp(true);
            WriteToFFT();
            WriteToHarmFilters();
            WriteToModal(true);

            if (this.ActivePaneChanged != null)
                this.ActivePaneChanged(this, null);
        }



        /// <summary>
        /// Detaches all series from every pane, then resets each slot in S to no data, zero offset,
        /// unit scale, a solid black 1-pixel line and a red fill. Series names are not reset.
        /// </summary>
        public void ClearAllSeries()
        {
            int i;

            if (G != null)
            {
                for (i = 0; i < G.Length; i++)
                {
                    G[i].ClearAllSeries();
                }
            }

            for (i = 0; i < MAXSERIES; i++)
            {
                S[i].YData = null;
                S[i].XData = null;
                S[i].XOffset = 0;
                S[i].YOffset = 0;
                S[i].XScale = 1;
                S[i].YScale = 1;
                S[i].LineType = (int)LineTypes.Solid;
                S[i].LineColor = Color.Black;
                S[i].LineThickness = 1;
                S[i].FillColor = Color.Red;
            }
        }

        /// <summary>
        /// An index outside 0..MAXSERIES-1 is ignored silently, as in the other series setters.
        /// </summary>
        public void SetSeriesName(int Ser, string NewName)
        {
            if (Ser >= 0 && Ser < MAXSERIES)
            {
                S[Ser].Name = NewName;
            }

        }

        /// <summary>
        /// The length comes from YData, so YData must not be null here; the overload with an
        /// explicit Length accepts a null Y array.
        /// </summary>
        public void SetSeriesData(int Ser, double[] XData, double[] YData, double XOffset, double YOffset, double XScale, double YScale)
        {
            this.SetSeriesData(Ser, XData, YData, XOffset, YOffset, XScale, YScale, YData.Length);
        }

        /// <summary>
        /// Copies the first Length elements of each array into new arrays, so later changes to the
        /// caller's arrays do not reach the plot. Length may be shorter than the sources to plot a
        /// prefix, but a source shorter than Length throws IndexOutOfRangeException. A null array
        /// clears that axis's data, and the offsets and scales are stored as given.
        /// </summary>
        public void SetSeriesData(int Ser, double[] XData, double[] YData, double XOffset, double YOffset, double XScale, double YScale, int Length)
        {
            if (Ser >= 0 && Ser < MAXSERIES)
            {
                int i;

                if (XData == null)
                {
                    S[Ser].XData = null;
                }
                else
                {
                    S[Ser].XData = new double[Length];
                    for (i = 0; i < Length; i++)
                        S[Ser].XData[i] = XData[i];
                }

                if (YData == null)
                {
                    S[Ser].YData = null;
                }
                else
                {
                    S[Ser].YData = new double[Length];
                    for (i = 0; i < Length; i++)
                        S[Ser].YData[i] = YData[i];
                }

                S[Ser].XOffset = XOffset;
                S[Ser].YOffset = YOffset;
                S[Ser].XScale = XScale;
                S[Ser].YScale = YScale;

            }

        }



        /// <summary>
        /// Widens each short sample to double, so a sample of 1000 is stored as 1000.0. Unlike the
        /// double overload, each array keeps its own length here.
        /// </summary>
        public void SetSeriesData(int Ser, short[] XData, short[] YData, double XOffset, double YOffset, double XScale, double YScale)
        {
            if (Ser >= 0 && Ser < MAXSERIES)
            {
                int i;

                if (XData == null)
                {
                    S[Ser].XData = null;
                }
                else
                {
                    S[Ser].XData = new double[XData.Length];
                    for (i = 0; i < XData.Length; i++)
                        S[Ser].XData[i] = XData[i];
                }

                if (YData == null)
                {
                    S[Ser].YData = null;
                }
                else
                {
                    S[Ser].YData = new double[YData.Length];
                    for (i = 0; i < YData.Length; i++)
                        S[Ser].YData[i] = YData[i];
                }

                S[Ser].XOffset = XOffset;
                S[Ser].YOffset = YOffset;
                S[Ser].XScale = XScale;
                S[Ser].YScale = YScale;

            }

        }

        /// <summary>
        /// LineType is stored as an int, and callers pass a cast LineTypes value as the handlers
        /// here do.
        /// </summary>
        public void SetSeriesLook(int Ser, int LineType, Color LineColor, int LineThickness, Color FillColor)
        {
            if (Ser >= 0 && Ser < MAXSERIES)
            {
                S[Ser].LineType = LineType;
                S[Ser].LineColor = LineColor;
                S[Ser].LineThickness = LineThickness;
                S[Ser].FillColor = FillColor;
            }

        }


        /// <summary>
        /// A click on the tab strip while the stability tab is selected raises FunctionKey with F5
        /// before the readouts are refreshed.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabStabilityDOC)
            {
                if (FunctionKey != null)
                {
                    FunctionKey(this, new KeyEventArgs(Keys.F5));
                }

                RedrawAll(false);
            }
        }

        /// <summary>
        /// On the first visit to the range tab, each pane's current range is stored once (RangeInit
        /// goes from 0 to 1); the Fix button later restores that stored range. ModalUpdate is
        /// raised after the redraw when the modal tab becomes selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CursorSeriesCheck();
            if (tabControl1.SelectedTab == tabRange)
            {
                for (int i = 0; i < G.Length; i++)
                {
                    if (G[i].RangeInit == 0)
                    {
                        G[i].RangeInit = 1;
                        G[i].StoredRange = G[i].AxisRange;
                    }
                }


            }

            RedrawAll(false);

            if (tabControl1.SelectedTab == tabModal && ModalUpdate != null)
            {
                ModalUpdate(this, null);
            }

        }


        /// <summary>
        /// Eight tab pages are recoloured; tabModal and tabStabilityDOC keep their own colour.
        /// </summary>
        public void SetBackgroundColor(Color C)
        {
            tabMain.BackColor = C;
            tabLegend.BackColor = C;
            tabRange.BackColor = C;
            tabCursors.BackColor = C;
            tabSigProp.BackColor = C;
            tabHarmonic.BackColor = C;
            tabTxfMeas.BackColor = C;
            tabFFT.BackColor = C;
        }


        /// <summary>
        /// With ReList true, the cursor and signal-property lists are rewritten whatever tab is
        /// shown. After that, only the selected tab's readout is refreshed. Every pane is then
        /// flagged for a full redraw and painted synchronously, because each Invalidate is followed
        /// by an Update.
        /// </summary>
        public void RedrawAll(bool ReList)
        {
            if (ReList)
            {
                WriteToCursors(true);
                WriteToSigProp(true);
            }

            if (tabControl1.SelectedTab == tabLegend)
            {
                WriteToLegend();
            }

            if (tabControl1.SelectedTab == tabRange)
            {
                WriteToRangeBoxes();
            }

            if (tabControl1.SelectedTab == tabCursors)
            {
                CursorSeriesCheck();
                WriteToCursors(true);
            }

            if (tabControl1.SelectedTab == tabSigProp)
            {
                WriteToSigProp(true);
            }

            if (tabControl1.SelectedTab == tabHarmonic)
            {
                WriteToHarmFilters();
            }

            if (tabControl1.SelectedTab == tabFFT)
            {
                WriteToFFT();
            }

            if (tabControl1.SelectedTab == tabModal)
            {
                WriteToModal(true);
            }

            if (tabControl1.SelectedTab == tabStabilityDOC)
            {
                WriteToStability(1);
            }

            if (G != null)
            {
                for (int i = 0; i < G.Length; i++)
                {
                    G[i].RedrawAll = true;
                    G[i].Invalidate();
                    G[i].GraphBox.Invalidate();
                    G[i].Update();
                    G[i].GraphBox.Update();
                }
            }
        }



        /// <summary>
        /// Attaches a series to a pane at most once; a series already in any slot is ignored. It
        /// goes into the first free slot (Ser == -1) with its enable flag and axis, where 0 means
        /// the left Y axis and any other value the right one. With no free slot nothing is added,
        /// though the pane is still flagged for redraw.
        /// </summary>
        public void GraphAddSeries(int Graph, int Ser, bool Ena, int Axis)
        {
            // Checks for duplicates
            int i;
            bool dup = false;
            if (G != null && Graph >= 0 && Graph < G.Length &&
                Ser >= 0 && Ser < MAXSERIES)
            {
                for (i = 0; i < MAXSERIES; i++)
                {
                    if (G[Graph].Ser[i] == Ser)
                        dup = true;
                }

                if (!dup)
                {
                    G[Graph].RedrawAll = true;
                    for (i = 0; i < MAXSERIES; i++)
                    {
                        if (G[Graph].Ser[i] == -1)
                        {
                            G[Graph].Ser[i] = Ser;
                            G[Graph].Ena[i] = Ena;
                            G[Graph].YAxis[i] = Axis;
                            // Setting i to MAXSERIES ends the loop, so only the first free slot is
                            // used.
                            i = MAXSERIES;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// The window from double.MinValue to double.MaxValue admits every finite X, so the Y
        /// limits cover the whole series.
        /// </summary>
        public void GraphComputeRange(int Graph, out RangeStruct Range)
        {
            this.GraphComputeRange(Graph, out Range, double.MinValue, double.MaxValue);
        }


        /// <summary>
        /// Finds the data extents of a pane's enabled series. Y limits count only points whose X
        /// lies inside the window, while X limits count every point. Minimums start at
        /// double.MaxValue and maximums at double.MinValue, so the first point replaces both. Any
        /// axis that received no point falls back to a default, and XDivs and YDivs are set to 5
        /// and 6.
        /// </summary>
        public void GraphComputeRange(int Graph, out RangeStruct Range, double XWindowMin, double XWindowMax)
        {
            int i, j;
            int s, sX;
            double z, zX;
            Range.XMin = double.MaxValue;
            Range.XMax = double.MinValue;
            Range.YMin = double.MaxValue;
            Range.YMax = double.MinValue;
            Range.YRMin = double.MaxValue;
            Range.YRMax = double.MinValue;
            Range.XDivs = 5;
            Range.YDivs = 6;

            if (G != null && Graph >= 0 && Graph < G.Length)
            {
                for (j = 0; j < MAXSERIES; j++)
                {
                    if (G[Graph].Ser[j] >= 0 && G[Graph].Ser[j] < MAXSERIES &&
                        G[Graph].Ena[j])
                    {
                        s = G[Graph].Ser[j];
                        // Each attached, enabled series must have YData, since its Length is read
                        // directly.
                        for (i = 0; i < S[s].YData.Length; i++)
                        {
                            z = S[s].YValue(i);
                            zX = S[s].XValue(i);

                            // A NaN X fails both comparisons, so its point is left out of the Y
                            // limits and also leaves the X limits unchanged.
                            if (zX >= XWindowMin && zX <= XWindowMax)// check X window 
                            {

                                // This test leaves out Y values of double.MaxValue, positive
                                // infinity and NaN.
                                if (z < double.MaxValue)
                                {
                                    if (G[Graph].YAxis[j] == 0)
                                    {
                                        if (Range.YMin > z) Range.YMin = z;
                                        if (Range.YMax < z) Range.YMax = z;
                                    }
                                    else
                                    {
                                        if (Range.YRMin > z) Range.YRMin = z;
                                        if (Range.YRMax < z) Range.YRMax = z;
                                    }
                                }
                            }

                            if (Range.XMin > zX) Range.XMin = zX;
                            if (Range.XMax < zX) Range.XMax = zX;

                        }//i over data points
                    }
                }
            }

            // A pane with no enabled series, or none with points, gets an X range of 0 to 1, and
            // each empty Y axis gets -1 to 1.
            if (Range.XMin == double.MaxValue ||
                Range.XMax == double.MinValue)
            {
                Range.XMin = 0;
                Range.XMax = 1;
            }

            if (Range.YMin == double.MaxValue ||
                Range.YMax == double.MinValue)
            {
                Range.YMin = -1;
                Range.YMax = 1;
            }

            if (Range.YRMin == double.MaxValue ||
                Range.YRMax == double.MinValue)
            {
                Range.YRMin = -1;
                Range.YRMax = 1;
            }

        }


        /// <summary>
        /// Matches by reference and returns -1 when G is null or the pane is not in it.
        /// </summary>
        public int GraphGetIndex(IxmeLiaPlotPane Graph)
        {
            int i;
            if (G == null)
                return -1;

            for (i = 0; i < G.Length; i++)
            {
                if (G[i] == Graph)
                    return i;
            }

            return -1;
        }


        /// <summary>
        /// Applies a range to pane Graph according to Type. NewRange resets the current range, the
        /// extents and all five history entries. SaveCurrentRange pushes the current range onto the
        /// history, dropping the oldest, and applies the new one. PrevRange pops entry 0 back into
        /// force and ignores NewRange, so the validation below is skipped for it.
        /// </summary>
        public void GraphSetRange(int Graph, int Type, RangeStruct NewRange)
        {
            int i, j;
            double temp;

            if (!ValidGraph(Graph))
                return;

            if (Type != (int)RangeAdjType.PrevRange)
            {
                // Bounds given in reverse order are swapped, so a range of 10 to 2 becomes 2 to
                // 10.
                if (NewRange.XMin > NewRange.XMax)
                {
                    temp = NewRange.XMin;
                    NewRange.XMin = NewRange.XMax;
                    NewRange.XMax = temp;
                }

                if (NewRange.YMin > NewRange.YMax)
                {
                    temp = NewRange.YMin;
                    NewRange.YMin = NewRange.YMax;
                    NewRange.YMax = temp;
                }

                if (NewRange.YRMin > NewRange.YRMax)
                {
                    temp = NewRange.YRMin;
                    NewRange.YRMin = NewRange.YRMax;
                    NewRange.YRMax = temp;
                }

                // Equal bounds are widened so every axis has a positive span: an X range of 3 to 3
                // becomes 3 to 3.000001.
                if (NewRange.XMax <= NewRange.XMin) NewRange.XMax = NewRange.XMin + 0.000001;
                if (NewRange.YMax <= NewRange.YMin) NewRange.YMax = NewRange.YMin + 0.000001;
                if (NewRange.YRMax <= NewRange.YRMin) NewRange.YRMax = NewRange.YRMin + 0.000001;

                // Division counts are clamped to the range 1 to 50.
                if (NewRange.XDivs < 1) NewRange.XDivs = 1;
                if (NewRange.YDivs < 1) NewRange.YDivs = 1;

                if (NewRange.XDivs > 50) NewRange.XDivs = 50;
                if (NewRange.YDivs > 50) NewRange.YDivs = 50;
            }

            switch (Type)
            {
                case (int)RangeAdjType.NewRange:
                    G[Graph].AxisRange = NewRange;
                    G[Graph].AxisExtents = NewRange;
                    for (i = 0; i < 5; i++)
                    {
                        G[Graph].AxisPrevious[i] = NewRange;
                    }
                    break;

                case (int)RangeAdjType.SaveCurrentRange:
                    // Entry 4 is overwritten by entry 3 and so on down, so the oldest range is
                    // lost and entry 0 receives the range being replaced.
                    for (i = 4; i > 0; i--)
                    {
                        G[Graph].AxisPrevious[i] = G[Graph].AxisPrevious[i - 1];
                    }
                    G[Graph].AxisPrevious[0] = G[Graph].AxisRange;
                    G[Graph].AxisRange = NewRange;
                    break;

                case (int)RangeAdjType.PrevRange:
                    G[Graph].AxisRange = G[Graph].AxisPrevious[0];
                    // After the shift, entries 3 and 4 hold the same range. Undoing more than five
                    // times keeps returning the oldest range instead of running out.
                    for (i = 0; i < 4; i++)
                    {
                        G[Graph].AxisPrevious[i] = G[Graph].AxisPrevious[i + 1];
                    }
                    break;
            }

            G[Graph].RedrawAll = true;
            G[Graph].Invalidate();
            G[Graph].GraphBox.Invalidate();

            // If we're set to LinkXAxes, save the range of the other plots
            // and copy this plot's X range to them
            if (LinkXAxes == 1)
            {
                // Every other pane pushes its own range onto its history before taking the new X
                // limits, even on a PrevRange, and keeps its own Y limits.
                for (j = 0; j < G.Length; j++)
                {
                    if (j != Graph)
                    {
                        for (i = 4; i > 0; i--)
                        {
                            G[j].AxisPrevious[i] = G[j].AxisPrevious[i - 1];
                        }
                        G[j].AxisPrevious[0] = G[j].AxisRange;
                        G[j].AxisRange.XMin = G[Graph].AxisRange.XMin;
                        G[j].AxisRange.XMax = G[Graph].AxisRange.XMax;
                        G[j].RedrawAll = true;
                        G[j].Invalidate();
                        G[j].GraphBox.Invalidate();
                    }
                }
            }


            // The signal-property readout is rewritten because its values follow the visible
            // range.
            if (tabControl1.SelectedTab == tabSigProp)
            {
                WriteToSigProp(false);
            }

        }


        /// <summary>
        /// Pans without touching the undo history and without the checks in GraphSetRange. Linked
        /// panes take the moved X limits but keep their Y limits.
        /// </summary>
        public void GraphScrollRange(int Graph, double XDist, double YDist, double YRDist)
        {
            int i;

            if (!ValidGraph(Graph))
                return;

            G[Graph].AxisRange.XMin = G[Graph].AxisRange.XMin + XDist;
            G[Graph].AxisRange.XMax = G[Graph].AxisRange.XMax + XDist;
            G[Graph].AxisRange.YMin = G[Graph].AxisRange.YMin + YDist;
            G[Graph].AxisRange.YMax = G[Graph].AxisRange.YMax + YDist;
            G[Graph].AxisRange.YRMin = G[Graph].AxisRange.YRMin + YRDist;
            G[Graph].AxisRange.YRMax = G[Graph].AxisRange.YRMax + YRDist;
            G[Graph].Invalidate();
            G[Graph].RedrawAll = true;
            G[Graph].GraphBox.Invalidate();

            // If we're set to LinkXAxes, copy this plot's X range to the other plots
            if (LinkXAxes == 1)
            {
                for (i = 0; i < G.Length; i++)
                {
                    if (i != Graph)
                    {
                        G[i].AxisRange.XMin = G[Graph].AxisRange.XMin;
                        G[i].AxisRange.XMax = G[Graph].AxisRange.XMax;
                        G[i].RedrawAll = true;
                        G[i].Invalidate();
                        G[i].GraphBox.Invalidate();
                    }
                }
            }

            if (tabControl1.SelectedTab != null)
            {
                if (tabControl1.SelectedTab.Name == "tabSigProp")
                {
                    WriteToSigProp(false);
                }
            }
        }



        #region Legend


        /// <summary>
        /// Sets the label for pane 0 or 1; other indices leave the label as it was. Rows are added
        /// only for occupied slots, in slot order, so a row number can differ from the slot number
        /// of its series.
        /// </summary>
        private void WriteToLegend()
        {
            if (!ValidGraph(ActivePane))
            {
                return;
            }

            if (ActivePane == 0) lbLegendPlot.Text = "(Top Plot)";
            if (ActivePane == 1) lbLegendPlot.Text = "(Bottom Plot)";

            lbLegend.Items.Clear();

            for (int i = 0; i < MAXSERIES; i++)
            {
                int ser = G[ActivePane].Ser[i];
                if (ValidSeries(ser))
                {
                    lbLegend.Items.Add(S[ser].Name);
                }
            }
        }


        /// <summary>
        /// Enables every slot of the active pane, empty ones included, then lets listeners know
        /// through SeriesEnableUpdate.
        /// </summary>
        private void bnShowTraces_Click(object sender, EventArgs e)
        {
            int i;
            if (!ValidGraph(ActivePane))
            {
                return;
            }

            for (i = 0; i < MAXSERIES; i++)
            {
                G[ActivePane].Ena[i] = true;
            }
            G[ActivePane].RedrawAll = true;
            G[ActivePane].GraphBox.Invalidate();

            if (SeriesEnableUpdate != null)
            {
                SeriesEnableUpdate(this, null);
            }

            lbLegend.Invalidate();
        }


        /// <summary>
        /// Disables every slot of the active pane, mirroring the show handler.
        /// </summary>
        private void bnHideTraces_Click(object sender, EventArgs e)
        {
            int i;
            if (!ValidGraph(ActivePane))
            {
                return;
            }

            for (i = 0; i < MAXSERIES; i++)
            {
                G[ActivePane].Ena[i] = false;
            }
            G[ActivePane].RedrawAll = true;
            G[ActivePane].GraphBox.Invalidate();

            if (SeriesEnableUpdate != null)
            {
                SeriesEnableUpdate(this, null);
            }

            lbLegend.Invalidate();
        }


        /// <summary>
        /// A left click toggles the clicked series' visibility on the active pane. A right click
        /// opens the style dialog modally for that series and disposes it once the dialog closes.
        /// Both cases end by repainting the pane and the legend.
        /// </summary>
        private void lbLegend_MouseDown(object sender, MouseEventArgs e)
        {
            int index, ser;

            if (!ValidGraph(ActivePane))
            {
                return;
            }

            index = lbLegend.IndexFromPoint(e.X, e.Y);
            // A click below the last row gives -1 from IndexFromPoint and is ignored here.
            if (index < 0 || index >= MAXSERIES)
            {
                return;
            }

            ser = IndexToSeries(index);
            if (ser < 0 || ser >= MAXSERIES)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Ena is kept per slot, so the row is turned into the slot of its series.
                index = SeriesToIndex(ActivePane, ser);
                if (G[ActivePane].Ena[index])
                {
                    G[ActivePane].Ena[index] = false;
                }
                else
                {
                    G[ActivePane].Ena[index] = true;
                }

                if (SeriesEnableUpdate != null)
                {
                    SeriesEnableUpdate(this, null);
                }

            }
            else if (e.Button == MouseButtons.Right)
            {
                // The dialog's Index is the legend row number, not the slot number, since the slot
                // conversion happens only in the left-click branch.
                IxmeLiaPlotStyle s = new IxmeLiaPlotStyle();
                s.plot = this;
                s.Index = index;
                s.Series = ser;
                s.ShowDialog();
                s.Dispose();
            }

            G[ActivePane].RedrawAll = true;
            G[ActivePane].GraphBox.Invalidate();

            lbLegend.Invalidate();
        }


        /// <summary>
        /// Draws each legend row by hand. A 20-pixel strip on the left holds a swatch: a filled
        /// 12-pixel square for an enabled series, or a 10-pixel outline beside grey text for a
        /// disabled one. The pen, brush, font and format are created and disposed once per row.
        /// </summary>
        private void lbLegend_DrawItem(object sender, DrawItemEventArgs e)
        {
            int ser;
            if (!ValidGraph(ActivePane))
            {
                return;
            }

            if (e.Index < 0 || e.Index >= MAXSERIES)
            {
                return;
            }

            ser = IndexToSeries(e.Index);
            if (ser < 0 || ser >= MAXSERIES)
            {
                return;
            }

            Rectangle r = new Rectangle(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width - 20, e.Bounds.Height);

            Pen p = new Pen(S[ser].LineColor, 2);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(S[ser].LineColor);
            Font f = new Font("Arial", 10, FontStyle.Regular);

            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            StringFormat sf = new StringFormat();

            // For right alignment the rectangle reaches 2000 pixels to the left and stops 5 pixels
            // short of the row's right edge. Long names are therefore cut off at their start
            // rather than their end.
            if (checkBoxLegend1.Checked)
            {
                r = new Rectangle(e.Bounds.X - 2000, e.Bounds.Y, e.Bounds.Width + 1995, e.Bounds.Height);
                sf.Alignment = StringAlignment.Far;
                sf.Trimming = StringTrimming.Character;
            }
            else
            {
                sf.Alignment = StringAlignment.Near;
                sf.Trimming = StringTrimming.Character;
            }

            if (G[ActivePane].Ena[SeriesToIndex(ActivePane, ser)])
            {
                e.Graphics.DrawString(S[ser].Name, f, Brushes.Black, r, sf);
                e.Graphics.FillRectangle(Brushes.White, e.Bounds.X, e.Bounds.Top, 20, 16);
                e.Graphics.FillRectangle(b, e.Bounds.X + 4, e.Bounds.Top + 2, 12, 12);
            }
            else
            {
                e.Graphics.DrawString(S[ser].Name, f, Brushes.LightGray, r, sf);
                e.Graphics.FillRectangle(Brushes.White, e.Bounds.X, e.Bounds.Top, 20, 16);
                e.Graphics.DrawRectangle(p, e.Bounds.X + 5, e.Bounds.Top + 3, 10, 10);
            }
            sf.Dispose();
            f.Dispose();
            p.Dispose();
            b.Dispose();


            e.DrawFocusRectangle();
        }

        private void lbLegend_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every row is 18 pixels high, leaving room for the 16-pixel swatch area.
            e.ItemHeight = 18;
        }


        #endregion

        #region Cursors

        /// <summary>
        /// One handler serves all six cursor buttons. Single and double arrows step by 1 and 10 in
        /// mode 1, and the Min and Max buttons use modes 2 and 3.
        /// </summary>
        private void bnCursor(object sender, EventArgs e)
        {
            if (sender == bnCursorL)
                MoveCursor(1, -1);

            if (sender == bnCursorLL)
                MoveCursor(1, -10);

            if (sender == bnCursorR)
                MoveCursor(1, +1);

            if (sender == bnCursorRR)
                MoveCursor(1, +10);

            if (sender == bnCursorMin)
                MoveCursor(2, 0);

            if (sender == bnCursorMax)
                MoveCursor(3, 0);
        }

        private void cbCursorSeries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int ser;
            if (!ValidGraph(ActivePane))
            {
                return;
            }

            // The combo row is turned into a series number; a negative result keeps the old cursor
            // series. Either way the cursor is then placed again at its current X, so the readouts
            // refresh.
            ser = IndexToSeries(cbCursorSeries.SelectedIndex);
            if (ser >= 0)
            {
                G[ActivePane].CursorSeries = ser;
            }

            MoveCursor(0, G[ActivePane].CursorXLocation);
        }

        private void tbCursorHarmonics_Leave(object sender, EventArgs e)
        {
            if (!ValidGraph(ActivePane))
            {
                return;
            }

            // Text that is not an integer is ignored, and the pane keeps its previous harmonic
            // count.
            try
            {
                G[ActivePane].CursorHarmonics = Convert.ToInt32(tbCursorHarmonics.Text);
                G[ActivePane].GraphBox.Invalidate();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Each X box belongs to one pane: tbCursorX to pane 0 and tbCursorX2 to pane 1, and
        /// leaving a box makes its pane active. Text that does not parse triggers a zero step in
        /// mode 1 and nothing else. Any other sender returns without effect.
        /// </summary>
        private void tbCursorX_Leave(object sender, EventArgs e)
        {
            int ser;
            bool ok = false;
            double x = 0;

            if (sender == tbCursorX && G != null && G.Length > 0)
            {
                ActivePane = 0;
                G[0].Focus();
                ok = true;
                try
                {
                    x = Convert.ToDouble(tbCursorX.Text);
                }
                catch
                {
                    MoveCursor(1, 0);
                    ok = false;
                }
            }

            if (sender == tbCursorX2 && G != null && G.Length > 1)
            {
                ActivePane = 1;
                G[1].Focus();
                ok = true;
                try
                {
                    x = Convert.ToDouble(tbCursorX2.Text);
                }
                catch
                {
                    MoveCursor(1, 0);
                    ok = false;
                }
            }
            if (!ok) return;


            if (!ValidGraph(ActivePane))
            {
                return;
            }

            ser = G[ActivePane].CursorSeries;
            if (ser < 0)
            {
                return;
            }

            // The typed X is applied only when the cursor series has no XData; a series with XData
            // leaves the cursor where it is.
            if (S[ser].XData != null)
                return;

            MoveCursor(0, x);
        }

        /// <summary>
        /// Moves the cursor to the nearest occupied slot below the current one, wrapping round to
        /// the top. With series in slots 0, 3 and 7 and the cursor on slot 0, nothing lies lower,
        /// so the wrap picks slot 7. With no other series the cursor series stays the same.
        /// </summary>
        private void bnCursorPrev_Click(object sender, EventArgs e)
        {
            int i, k;
            bool Ok = false;

            if (!ValidGraph(ActivePane))
            {
                return;
            }

            k = SeriesToIndex(ActivePane, G[ActivePane].CursorSeries);
            for (i = k - 1; i >= 0; i--)
            {
                if (G[ActivePane].Ser[i] >= 0)
                {
                    G[ActivePane].CursorSeries = G[ActivePane].Ser[i];
                    i = -1;
                    Ok = true;
                }
            }

            if (!Ok)
            {
                for (i = MAXSERIES - 1; i > k; i--)
                {
                    if (G[ActivePane].Ser[i] >= 0)
                    {
                        G[ActivePane].CursorSeries = G[ActivePane].Ser[i];
                        i = -1;
                        Ok = true;
                    }
                }
            }

            MoveCursor(0, G[ActivePane].CursorXLocation);
        }

        /// <summary>
        /// Moves the cursor to the nearest occupied slot above the current one, wrapping round to
        /// slot 0. With series in slots 0, 3 and 7 and the cursor on slot 7, the wrap picks slot 0.
        /// </summary>
        private void bnCursorNext_Click(object sender, EventArgs e)
        {
            int i, k;
            bool Ok = false;

            if (!ValidGraph(ActivePane))
            {
                return;
            }

            k = SeriesToIndex(ActivePane, G[ActivePane].CursorSeries);
            for (i = k + 1; i < MAXSERIES; i++)
            {
                if (G[ActivePane].Ser[i] >= 0)
                {
                    G[ActivePane].CursorSeries = G[ActivePane].Ser[i];
                    i = MAXSERIES;
                    Ok = true;
                }
            }

            if (!Ok)
            {
                for (i = 0; i < k; i++)
                {
                    if (G[ActivePane].Ser[i] >= 0)
                    {
                        G[ActivePane].CursorSeries = G[ActivePane].Ser[i];
                        i = MAXSERIES;
                        Ok = true;
                    }
                }
            }

            MoveCursor(0, G[ActivePane].CursorXLocation);
        }


        private void cbMouseBalloon_Click(object sender, EventArgs e)
        {
            // The checkbox turns the cursor tooltip on or off as a whole.
            if (cbMouseBalloon.Checked)
            {
                toolTipCursor.Active = true;
            }
            else
            {
                toolTipCursor.Active = false;
            }
        }




        #endregion

        #region Range, Signal and FFT

        /// <summary>
        /// One handler serves every range-tab control. The link checkbox is handled before the pane
        /// check, so it works even with no valid active pane. The range boxes are rewritten at the
        /// end, whichever control was used.
        /// </summary>
        private void bnRange(object sender, EventArgs e)
        {
            if (sender == ckLinkAxes)
                LinkXAxes = ckLinkAxes.Checked ? 1 : 0;

            if (!ValidGraph(ActivePane))
            {
                return;
            }

            if (sender == bnSetRange)
            {
                RangeStruct R = G[ActivePane].AxisRange;
                try
                {
                    // All eight boxes must parse; one bad value aborts the whole set, because the
                    // exception skips GraphSetRange.
                    R.XMin = Convert.ToDouble(tbXRangeMin.Text);
                    R.XMax = Convert.ToDouble(tbXRangeMax.Text);
                    R.XDivs = Convert.ToInt32(tbXRangeDivs.Text);
                    R.YMin = Convert.ToDouble(tbYRangeMin.Text);
                    R.YMax = Convert.ToDouble(tbYRangeMax.Text);
                    R.YDivs = Convert.ToInt32(tbYRangeDivs.Text);
                    R.YRMin = Convert.ToDouble(tbYRRangeMin.Text);
                    R.YRMax = Convert.ToDouble(tbYRRangeMax.Text);
                    // SaveCurrentRange pushes the range in force on the history, as a drag zoom
                    // does.
                    GraphSetRange(ActivePane, (int)RangeAdjType.SaveCurrentRange, R);
                }
                catch
                {
                    // Text that does not parse leaves the range as it is; the boxes are
                    // rewritten below.
                }
            }

            if (sender == bnRangeAuto)
                menuZoomExtents_Click(sender, e);

            // Restores the range stored on the first visit to the range tab, pushing the current
            // range onto the history so Prev can undo it.
            if (sender == bnRangeFix)
                GraphSetRange(ActivePane, (int)RangeAdjType.SaveCurrentRange, G[ActivePane].StoredRange);

            // The arrow buttons are shown on the range tab, where the arrow keys pan the pane.
            if (sender == bnRangeLeft)
                MaxPlotClass_GraphCommandKey(G[ActivePane], new KeyEventArgs(Keys.Left));

            if (sender == bnRangeRight)
                MaxPlotClass_GraphCommandKey(G[ActivePane], new KeyEventArgs(Keys.Right));

            if (sender == bnRangeUp)
                MaxPlotClass_GraphCommandKey(G[ActivePane], new KeyEventArgs(Keys.Up));

            if (sender == bnRangeDown)
                MaxPlotClass_GraphCommandKey(G[ActivePane], new KeyEventArgs(Keys.Down));

            WriteToRangeBoxes();
        }

        private void rbSigProp_Click(object sender, EventArgs e)
        {
            // The readout is rewritten with false, as after a range change.
            WriteToSigProp(false);
        }

        /// <summary>
        /// Any sender other than bnFftShorter doubles the width, so 1024 becomes 512 or 2048, with
        /// no lower or upper limit here.
        /// </summary>
        private void bnFft_Click(object sender, EventArgs e)
        {
            if (!ValidGraph(ActivePane))
            {
                return;
            }

            // The window keeps its start; the event names the pane as sender, as after a drag.
            G[ActivePane].FFTWidth *= sender == bnFftShorter ? 0.5 : 2;
            G[ActivePane].GraphBox.Invalidate();
            OnFFTLengthChanged(G[ActivePane], new FFTLengthEventArgs(G[ActivePane].FFTWidth));
        }

        #endregion


    }

}
