using System;
using System.Threading;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    // The main window on the stand-in device: hammer pulses of 0.36 to 0.84 V (the first soft one
    // at the 12th tap) and a 1000 Hz mode answering them at about an eighth of that, with a little
    // noise, a tap every half second.
    public class TxfTests
    {
        static TXF Open()
        {
            TXF f = new TXF();
            f.Show();
            string s;
            f.NewDAQ.Connect("0", out s);
            return f;
        }

        // Runs the message loop (the window's timer) until done() or the time is up.
        internal static void Run(Func<bool> done, double seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void PracticeRaisesClippedRangesThenCountsGoodHits()
        {
            TXF f = Open();
            f.menuPractice.PerformClick();
            Run(() => f.PracticeHit == 1);
            Assert.Equal("Range Increased", f.MaxPlot1.lbTxfAutoHammer.Text);
            Assert.Equal(1, f.StimPracticeLevel);
            Assert.Equal(0, f.GoodHits);

            Run(() => f.GoodHits == 2);
            Assert.Equal("Hammer: Good", f.MaxPlot1.lbTxfAutoHammer.Text);
            Assert.Equal("Response: Good", f.MaxPlot1.lbTxfAutoAccel.Text);
            Assert.Equal(4, f.Ch[0].StimRange);
            Assert.Equal(1, f.Ch[0].RespRange);

            f.MaxPlot1.bnTxfAutoOK.PerformClick();
            Assert.Equal(0, f.Sampling);
            // Practice from the menu hands its ranges to the channels still needing practice.
            Assert.Equal(4, f.Ch[5].StimRange);
            Assert.Equal(1, f.Ch[5].RespRange);
            f.Close();
        }

        [Fact]
        public void MeasurementGivesTheModesFrfAndItsCoherence()
        {
            TXF f = Open();
            f.P.MachineType = 8;
            f.P.ActiveChannel = 2;
            f.Ch[2].StimRange = 4;
            f.Ch[2].RespRange = 3;
            f.menuMeasure.PerformClick();
            Assert.Equal(2, f.Sampling);
            Run(() => f.Hit == 3);
            Assert.Equal(0.004, f.NewDAQ.DCOffset[0], 9);
            // The thin-wall module names the channel through the ModuleBase reference.
            Assert.Equal("Feed Work Direct", f.MaxPlot1.lbTxfLabel.Text);

            f.MaxPlot1.bnTxfOK.PerformClick();
            int peak = 1;
            double best = 0.0;
            for (int i = 1; i < TXF.FRF_SIZE; i++)
            {
                double re = f.Data.ComplexG[2, 2 * i], im = f.Data.ComplexG[2, 2 * i + 1];
                if (re * re + im * im > best) { best = re * re + im * im; peak = i; }
            }
            Assert.InRange(peak * f.Data.FreqRes, 1000.0 - f.Data.FreqRes, 1000.0 + f.Data.FreqRes);
            Assert.InRange(f.Data.Coherence[2, peak], 0.99f, 1.01f);
            // Away from the mode the noise lowers it.
            Assert.True(f.Data.Coherence[2, (int)(10000 / f.Data.FreqRes)] < 0.9f);
            f.Close();
        }

        [Fact]
        public void PracticeStartedByMeasureGoesOnToTheMeasurement()
        {
            TXF f = Open();
            // As DCOffsetStart starts it for a channel still needing practice.
            f.menuPractice_Click(null, null);
            Run(() => f.GoodHits == 1);
            Assert.Equal("Good Hits: 1", f.MaxPlot1.lbTxfAutoHits.Text);
            f.MaxPlot1.bnTxfAutoOK.PerformClick();
            // The measurement's DC capture runs.
            Assert.Equal(2, f.Sampling);
            f.Close();
        }

        static TXF Measuring(int hits)
        {
            TXF f = Open();
            f.Ch[0].StimRange = 4;
            f.Ch[0].RespRange = 1;
            f.menuMeasure.PerformClick();
            Run(() => f.Hit == hits);
            return f;
        }

        [Fact]
        public void ArmingStopsAtFiftyHits()
        {
            TXF f = Measuring(1);
            // As if 48 more hits had been taken.
            f.MaxPlot1.ckTxfShowAll.Checked = false;
            f.Hit = 49;
            Run(() => f.Hit == 50);
            Run(() => false, 1.5);
            Assert.Equal(50, f.Hit);
            Assert.Equal(0, f.Sampling);
            Assert.Equal("Hits: 50", f.MaxPlot1.lbTxfHits.Text);
            f.MaxPlot1.bnTxfCancel.PerformClick();
            f.Close();
        }

        [Fact]
        public void ClickedAndRejectedHitsAreLeftOutOfTheFrfTheViewShows()
        {
            TXF f = Measuring(3);
            IxmeLiaPlot M = f.MaxPlot1;
            M.bnTxfReject.PerformClick();
            // A click on hit 1, drawn from X = 1.
            IxmeLiaPlotPane P = M.G[0];
            int x = (int)((1.02 - P.AxisRange.XMin) / (P.AxisRange.XMax - P.AxisRange.XMin) * P.GraphBox.Width);
            P.MouseCaptured = MouseState.ZoomingRegion;
            P.StartX = P.EndX = x;
            P.StartY = P.EndY = 0;
            M.MaxPlotClass_GraphMouseUp(P, new MouseEventArgs(MouseButtons.Left, 1, x, 0, 0));
            Assert.Equal(new[] { 0, 1, 1 }, new[] { M.S[100].LineType, M.S[102].LineType, M.S[104].LineType });

            M.rbTxfFreqResp.Checked = true;
            Assert.Equal(new[] { 0, 1 }, new[] { M.G[0].Ser[0], M.G[1].Ser[0] });
            double[] re = (double[])M.S[0].YData.Clone();
            M.bnTxfOK.PerformClick();
            // Hit 0 alone: its coherence is 1 at every line, and Accept keeps the FRF shown.
            for (int i = 1; i < TXF.FRF_SIZE; i += 50)
            {
                Assert.Equal(1.0, f.Data.Coherence[0, i], 3);
                Assert.Equal(re[i], f.Data.ComplexG[0, 2 * i], 3);
            }
            f.Close();
        }

        [Fact]
        public void OverloadedHitsAreMarkedOverwrittenAndLeftOutOfTheFrf()
        {
            TXF f = Open();
            f.Ch[0].StimRange = 3;
            f.Ch[0].RespRange = 3;
            f.Ch[0].StimOver = 1;
            f.menuMeasure.PerformClick();
            Run(() => f.MaxPlot1.S[100].LineType == 11);
            Run(() => false, 1.5);
            Assert.Equal(1, f.Hit);

            f.MaxPlot1.bnTxfOK.PerformClick();
            Assert.Equal(0.0f, f.Data.ComplexG[0, 164]);
            Assert.Equal(0.0f, f.Data.Coherence[0, 82]);
            f.Close();
        }

        [Fact]
        public void VerifyActiveChannelSkipsDisabledChannels()
        {
            TXF f = new TXF();
            f.Ch[4].Enable = 1;
            f.P.ActiveChannel = 2;
            f.VerifyActiveChannel();
            Assert.Equal(4, f.P.ActiveChannel);
            f.P.ActiveChannel = 9;
            f.VerifyActiveChannel();
            Assert.Equal(4, f.P.ActiveChannel);

            f.Ch[4].Enable = 0;
            f.P.ActiveChannel = -3;
            f.VerifyActiveChannel();
            Assert.Equal(0, f.P.ActiveChannel);
            f.Dispose();
        }
    }
}
