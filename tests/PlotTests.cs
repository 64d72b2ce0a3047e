/*
 * Drives the IxmeLiaPlot control inside a shown form, using its public methods and, by reflection,
 * its private text boxes and click handlers. xUnit builds a new PlotTests for each test. Every
 * test therefore starts with a fresh 800 by 500 plot split into two panes and disposes the form
 * when done. Add loads a series, names it "s" plus its slot number and puts it on a pane's left
 * axis. Range computes a pane's range from its data and applies it as a new range.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxmeLia.Tests
{
    public class PlotTests : IDisposable
    {
        /// <summary>
        /// Both Public and NonPublic instance members are searched, so private designer fields and
        /// handlers are found by name.
        /// </summary>
        const BindingFlags BF = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly Form form = new Form();
        readonly IxmeLiaPlot p = new IxmeLiaPlot();

        // Points at X 0..5; X = 4 is a gap.
        static readonly double[] Y0 = { 0, 3, -2, 5, double.MaxValue, 1 };

        public PlotTests()
        {
            p.Size = new Size(800, 500);
            form.Controls.Add(p);
            // Button.PerformClick only clicks a button that can be selected, which requires it to
            // be visible, so the form is shown.
            form.Show();
            p.SetGraphCount(2);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        object F(string name)
        {
            // GetField returns null for an unknown name, so a misspelled box name fails here with
            // NullReferenceException.
            return typeof(IxmeLiaPlot).GetField(name, BF).GetValue(p);
        }

        string Text(string box)
        {
            return ((Control)F(box)).Text;
        }

        RangeStruct A(int graph)
        {
            return p.G[graph].AxisRange;
        }

        void Call(string method, object sender, EventArgs e)
        {
            // Handlers get the given sender; bnModalDelete_Click is expected to act differently
            // for bnModalDelete and for bnModalDeleteAll.
            typeof(IxmeLiaPlot).GetMethod(method, BF).Invoke(p, new object[] { sender, e });
        }

        void Add(int graph, int ser, double[] y, double xScale)
        {
            // With no X data, point i lies at i times xScale; the last argument of GraphAddSeries
            // picks the axis, 1 being the right axis reported in YRMin and YRMax.
            p.SetSeriesData(ser, null, y, 0, 0, xScale, 1);
            p.SetSeriesName(ser, "s" + ser);
            p.GraphAddSeries(graph, ser, true, 0);
        }

        void Range(int graph)
        {
            RangeStruct r;
            p.GraphComputeRange(graph, out r);
            p.GraphSetRange(graph, (int)RangeAdjType.NewRange, r);
        }

        [Fact]
        public void SeriesAreAddedOnceAndRangedWithHistory()
        {
            // The two panes are expected to have equal heights and not to overlap.
            Assert.Equal(p.G[0].Height, p.G[1].Height);
            Assert.True(p.G[1].Top > p.G[0].Bottom);

            Add(0, 0, Y0, 1);
            // Adding slot 0's series again leaves a single entry; unused slots read -1.
            p.GraphAddSeries(0, 0, true, 0);
            p.SetSeriesData(1, null, new double[] { 10, 20 }, 0, 0, 1, 1);
            p.GraphAddSeries(0, 1, true, 1);
            Assert.Equal(new[] { 0, 1, -1 }, p.G[0].Ser.Take(3));

            // Only points in the X window (and no gap) count for Y; X covers every point.
            RangeStruct r;
            // Between X 3.5 and 5 only X 4, a gap, and X 5 fall inside, so Y runs 1 to 1; series
            // 1's points at X 0 and 1 lie outside, and the right axis shows -1 to 1.
            p.GraphComputeRange(0, out r, 3.5, 5);
            Assert.Equal(new double[] { 0, 5, 1, 1, -1, 1 }, new[] { r.XMin, r.XMax, r.YMin, r.YMax, r.YRMin, r.YRMax });
            p.GraphComputeRange(0, out r);
            // Over the full data the MaxValue gap is skipped, giving Y from -2 to 5, and the right
            // axis holds 10 to 20.
            Assert.Equal(new double[] { -2, 5, 10, 20 }, new[] { r.YMin, r.YMax, r.YRMin, r.YRMax });

            p.GraphSetRange(0, (int)RangeAdjType.NewRange, r);
            // NewRange fills every history entry with the new range.
            Assert.True(p.G[0].AxisPrevious.All(a => a.XMax == 5));
            RangeStruct z = r;
            // Reversed X, a zero-height Y and too many divisions.
            z.XMin = 4; z.XMax = 2; z.YMin = 3; z.YMax = 3; z.XDivs = 99;
            p.GraphSetRange(0, (int)RangeAdjType.SaveCurrentRange, z);
            // SaveCurrentRange swaps X to 2 and 4, caps XDivs at 50 and lifts the equal YMax to
            // 3.000001; history entry 0 keeps the previous range.
            Assert.Equal(new double[] { 2, 4, 3, 50 },
                new[] { A(0).XMin, A(0).XMax, A(0).YMin, A(0).XDivs });
            Assert.Equal(3.000001, A(0).YMax, 9);
            Assert.Equal(5, p.G[0].AxisPrevious[0].XMax);
            // PrevRange brings XMax 5 back.
            p.GraphSetRange(0, (int)RangeAdjType.PrevRange, z);
            Assert.Equal(5, A(0).XMax);
        }

        [Fact]
        public void DragZoomsAndMenuGoesBackOrToExtents()
        {
            Add(0, 0, Y0, 1);
            Range(0);
            IxmeLiaPlotPane P = p.G[0];
            int w = P.GraphBox.Width, h = P.GraphBox.Height;
            Action<int, int> drag = (x0, x1) =>
            {
                // A drag is simulated by setting the pane's mouse state and corner pixels, then
                // sending the mouse-up the plot handles.
                P.MouseCaptured = MouseState.ZoomingRegion;
                P.StartX = x0; P.EndX = x1; P.StartY = h; P.EndY = 0;
                p.MaxPlotClass_GraphMouseUp(P, new MouseEventArgs(MouseButtons.Left, 1, x1, 0, 0));
            };

            // Across X 0 to 5, dragging from 3w/5 back to w/5 selects X 3 down to 1; the order is
            // normalized to 1..3, and the mouse state returns to None.
            drag(3 * w / 5, w / 5);
            Assert.Equal(1, A(0).XMin, 1);
            Assert.Equal(3, A(0).XMax, 1);
            Assert.Equal(MouseState.None, P.MouseCaptured);
            // A drag of only 3 pixels leaves the range at 1 to 3.
            drag(w / 2, w / 2 + 3);
            Assert.Equal(3, A(0).XMax, 1);

            p.GraphMenu.Items["menuZoomPrevious"].PerformClick();
            Assert.Equal(5, A(0).XMax);
            drag(w / 5, 3 * w / 5);
            // Extents restores the full data range and pushes the zoomed 1..3 range into history
            // entry 0.
            p.GraphMenu.Items["menuZoomExtents"].PerformClick();
            Assert.Equal(new double[] { 0, 5, -2, 5 }, new[] { A(0).XMin, A(0).XMax, A(0).YMin, A(0).YMax });
            Assert.Equal(3, P.AxisPrevious[0].XMax, 1);
        }

        [Fact]
        public void RangeTabSetsTypedRangeAndZoomPreviousUndoesIt()
        {
            Add(0, 0, Y0, 1);
            Range(0);
            RangeStruct before = A(0);
            p.tabControl1.SelectedTab = p.tabRange;
            string[] boxes = { "tbXRangeMin", "tbXRangeMax", "tbXRangeDivs", "tbYRangeMin", "tbYRangeMax", "tbYRangeDivs", "tbYRRangeMin", "tbYRRangeMax" };
            double[] typed = { 1, 4, 3, -1, 2, 4, 0, 8 };
            // The typed values are put into the private boxes before Set is clicked, in the same
            // order as typed.
            for (int i = 0; i < boxes.Length; i++) ((Control)F(boxes[i])).Text = typed[i].ToString();
            p.bnSetRange.PerformClick();
            Assert.Equal(typed, new double[] { A(0).XMin, A(0).XMax, A(0).XDivs, A(0).YMin, A(0).YMax, A(0).YDivs, A(0).YRMin, A(0).YRMax });

            RangeStruct set = A(0);
            ((Control)F("tbXRangeMax")).Text = "x";
            p.bnSetRange.PerformClick();
            Assert.Equal(set, A(0));
            Assert.Equal("4", Text("tbXRangeMax"));

            // A single ZoomPrevious undoes the typed range.
            p.GraphMenu.Items["menuZoomPrevious"].PerformClick();
            Assert.Equal(before, A(0));
        }

        [Fact]
        public void CursorGoesToMinMaxAndSteps()
        {
            Add(0, 0, Y0, 1);
            p.CursorSeriesCheck();
            // The check picks the first series of pane 0 and leaves the empty pane 1 at -1.
            Assert.Equal(0, p.G[0].CursorSeries);
            Assert.Equal(-1, p.G[1].CursorSeries);

            // Mode 3 goes to the maximum, 5 at X 3, skipping the MaxValue gap at X 4; mode 2 then
            // goes to the minimum, -2 at X 2.
            p.MoveCursor(3, 0);
            Assert.Equal(3, p.G[0].CursorXLocation);
            Assert.Equal("5.000", Text("tbCursorY"));
            p.MoveCursor(2, 0);
            Assert.Equal(2, p.G[0].CursorXLocation);
            // Mode 1 steps by points and stops at the ends: 2 + 10 stops at the last point, X 5,
            // and 5 - 2 gives 3.
            p.MoveCursor(1, 10);
            Assert.Equal(5, p.G[0].CursorXLocation);
            p.MoveCursor(1, -2);
            Assert.Equal(3, p.G[0].CursorXLocation);
            // Mode 0 goes to the point nearest X 0.8, which is X 1.
            p.MoveCursor(0, 0.8);
            Assert.Equal(1, p.G[0].CursorXLocation);
        }

        [Fact]
        public void CursorNextFindsSeriesInSlotsPast99()
        {
            for (int i = 0; i < 120; i++) Add(1, i, Y0, 1);
            p.ActivePane = 1;
            p.G[1].CursorSeries = 110;
            // Of the 120 loaded slots, next from 110 finds 111 and previous finds 110 again, so
            // the search reaches slots past 99.
            Call("bnCursorNext_Click", null, EventArgs.Empty);
            Assert.Equal(111, p.G[1].CursorSeries);
            Call("bnCursorPrev_Click", null, EventArgs.Empty);
            Assert.Equal(110, p.G[1].CursorSeries);
        }

        [Fact]
        public void SignalPropertiesOfAllAndOfTheWindowShown()
        {
            Add(0, 0, new double[] { 1, -1, 1, -1, 3 }, 1);
            Range(0);
            p.WriteToSigProp(true);
            string[] boxes = { "tbSigMax", "tbSigMin", "tbSigAvg", "tbSigRMS", "tbSigPTP" };
            // Over all five points: max 3, min -1, mean 3/5 = 0.6, RMS sqrt((1+1+1+1+9)/5) and
            // peak to peak 4, each compared as PrintBestFormat prints it.
            Assert.Equal(new[] { 3, -1, 0.6, Math.Sqrt(13 / 5.0), 4 }.Select(v => p.PrintBestFormat(v)), boxes.Select(Text));

            ((RadioButton)F("rbSigPropWin")).Checked = true;
            RangeStruct r = p.G[0].AxisRange;
            r.XMax = 3;
            p.GraphSetRange(0, (int)RangeAdjType.NewRange, r);
            p.WriteToSigProp(false);
            // With the window option and XMax 3, only points 0 to 3 (1, -1, 1, -1) count: mean 0,
            // RMS 1, peak to peak 2.
            Assert.Equal(new double[] { 1, -1, 0, 1, 2 }.Select(v => p.PrintBestFormat(v)), boxes.Select(Text));
        }

        [Fact]
        public void ModesAreAddedEstimatedAndDeleted()
        {
            // Reference peaks at bin 48 and dips at 52; the magnitude curve's minimum is at 50.
            double[] re = new double[101], mag = new double[101];
            re[48] = 1; re[52] = -1; mag[50] = -2;
            Add(0, 0, re, 10);
            // With xScale 10 the bins are 10 apart, so the magnitude minimum at bin 50 lies at
            // 500.
            Add(0, 1, mag, 10);
            Range(0);
            int updates = 0;
            p.ModalUpdate += (s, e) => updates++;

            Call("bnModalAdd_Click", null, EventArgs.Empty);
            ModeShape m = p.Modes.Single();
            double z = 400.0 / 10016;
            Assert.Equal(450, m.LowerBound, 6);
            Assert.Equal(z, m.Damping, 9);
            Assert.Equal(500 / Math.Sqrt(1 - z * z), m.Frequency, 6);
            Assert.Equal(1 / (4 * z * (1 - z * z)), m.Stiffness, 6);
            // Each list entry shows frequency without decimals, stiffness in exponent form and
            // damping as a percentage with two decimals, in fixed-width columns.
            Assert.Equal(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}", m.Frequency, m.Stiffness, z * 100), p.lbModes.Items[0]);

            Call("bnModalAdd_Click", null, EventArgs.Empty);
            Assert.Equal(2, p.lbModes.Items.Count);
            p.lbModes.SelectedIndex = 0;
            // bnModalDelete removes the selected mode; with bnModalDeleteAll as sender all modes
            // go and Modes becomes null.
            Call("bnModalDelete_Click", p.bnModalDelete, EventArgs.Empty);
            Assert.Single(p.Modes);
            Call("bnModalDelete_Click", p.bnModalDeleteAll, EventArgs.Empty);
            Assert.Null(p.Modes);
            Assert.Empty(p.lbModes.Items);
            // ModalUpdate fires once for each of the two adds and the two deletes.
            Assert.Equal(4, updates);

            // A top pane of one series, as practice's hammer record, has no magnitude curve.
            p.SetGraphCount(2);
            Add(0, 0, re, 10);
            Range(0);
            Call("bnModalAdd_Click", null, EventArgs.Empty);
            // With no magnitude curve the added mode's frequency is 0.
            Assert.Equal(0, p.Modes.Single().Frequency);
        }

        [Fact]
        public void LegendClickTogglesATraceAndButtonsShowOrHideAll()
        {
            Add(0, 0, Y0, 1);
            Add(0, 1, new double[] { 10, 20 }, 1);
            p.tabControl1.SelectedTab = p.tabLegend;
            ListBox lb = (ListBox)F("lbLegend");
            Assert.Equal(new object[] { "s0", "s1" }, lb.Items.Cast<object>());
            int updates = 0;
            p.SeriesEnableUpdate += (s, e) => updates++;

            // Taking legend rows as 18 pixels high, Y 18 + 5 falls in row 1 and disables s1.
            Call("lbLegend_MouseDown", lb, new MouseEventArgs(MouseButtons.Left, 1, 30, 18 + 5, 0));
            Assert.Equal(new[] { true, false }, p.G[0].Ena.Take(2));
            RangeStruct r;
            p.GraphComputeRange(0, out r);
            // With s1 disabled, its 10 and 20 no longer count, so YMax is 5, the highest value in
            // Y0.
            Assert.Equal(5, r.YMax);

            Call("bnHideTraces_Click", null, EventArgs.Empty);
            Assert.DoesNotContain(true, p.G[0].Ena);
            Call("bnShowTraces_Click", null, EventArgs.Empty);
            Assert.DoesNotContain(false, p.G[0].Ena);
            // One legend toggle plus the two buttons give three SeriesEnableUpdate events.
            Assert.Equal(3, updates);
        }

        // Slot 0 holds a series with no data, so legend row 0 is slot 1.
        [Fact]
        public void LegendRowsFollowTheirSlotsPastAnEmptySlot()
        {
            // Series 5 has no data and is added disabled, taking slot 0.
            p.GraphAddSeries(0, 5, false, 0);
            Add(0, 6, Y0, 1);
            p.tabControl1.SelectedTab = p.tabLegend;
            ListBox lb = (ListBox)F("lbLegend");
            // The legend lists only series that have data.
            Assert.Equal(new object[] { "s6" }, lb.Items.Cast<object>());
            using (Bitmap bm = new Bitmap(200, 18))
            using (Graphics g = Graphics.FromImage(bm))
            {
                Call("lbLegend_DrawItem", lb, new DrawItemEventArgs(g, lb.Font, new Rectangle(0, 0, 200, 18), 0, DrawItemState.None));
                // Row 0 is drawn in series 6's line color, sampled at pixel (10, 9).
                Assert.Equal(p.S[6].LineColor.ToArgb(), bm.GetPixel(10, 9).ToArgb());
            }
            Call("lbLegend_MouseDown", lb, new MouseEventArgs(MouseButtons.Left, 1, 30, 5, 0));
            // Clicking row 0 disables slot 1, which holds series 6; slot 0 stays disabled.
            Assert.Equal(new[] { false, false }, p.G[0].Ena.Take(2));
        }

        [Fact]
        public void SweptWidthShowsAll()
        {
            p.LobeSweepWidths = true;
            // With swept widths on, the width box shows ALL in place of a number.
            p.WriteToStability(1);
            Assert.Equal("ALL", Text("tbLobeWidthOfCut"));
        }
    }
}
