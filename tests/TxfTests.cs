using System;
using System.Threading;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    // The main window on the stand-in device: a 0.6 V hammer pulse and a 1000 Hz mode answering
    // it at 0.28 V, a tap every half second.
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
            Assert.Equal(3, f.Ch[0].RespRange);

            f.MaxPlot1.bnTxfAutoOK.PerformClick();
            Assert.Equal(0, f.Sampling);
            // Practice from the menu hands its ranges to the channels still needing practice.
            Assert.Equal(4, f.Ch[5].StimRange);
            Assert.Equal(3, f.Ch[5].RespRange);
            f.Close();
        }

        [Fact]
        public void MeasurementGivesTheModesFrfWithFullCoherence()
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
