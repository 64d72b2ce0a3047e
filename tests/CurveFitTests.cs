using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxmeLia.Tests
{
    // The curve fit as the main window opens it, on the X and Y FRFs measured from the stand-in
    // device (one 1000 Hz mode, damping 0.02, stiffness about 2*pi*1000/4000).
    public class CurveFitTests
    {
        static TXF Measured()
        {
            TXF f = new TXF();
            f.Show();
            for (int c = 0; c < 2; c++)
            {
                f.P.ActiveChannel = c;
                f.Ch[c].Enable = 1;
                f.Ch[c].StimRange = 4;
                f.Ch[c].RespRange = 3;
                // As if the user had saved: no question about overwriting the last measurement.
                f.ModifiedData = 0;
                f.menuMeasure.PerformClick();
                TxfTests.Run(() => f.Sampling == 3 && f.Hit == 2);
                f.MaxPlot1.bnTxfOK.PerformClick();
            }
            return f;
        }

        // Runs a on the window on top, once, as soon as the modal loop that is started next
        // turns (a timer does not fire again inside its own handler, so each step has its own).
        internal static void Next(Action<Form> a)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) => { t.Stop(); a(Application.OpenForms.Cast<Form>().Last()); };
            t.Start();
        }

        [Fact]
        public void AutoFitFindsTheMeasuredModeAndDeleteAllClearsIt()
        {
            TXF f = Measured();
            ModeShape[] fitted = null;
            double before = 0, after = 0;
            Next(w =>
            {
                DlgRcsaCurveFit d = (DlgRcsaCurveFit)w;
                Next(q => q.Close());
                d.ixmeLiaPlot1.bnModalAutoFit.PerformClick();
                fitted = f.Modes.XModes;
                before = ModalParams.QualityOfFit(ref fitted, d.ixmeLiaPlot1.S[24].YData, d.ixmeLiaPlot1.S[25].YData, f.Data.FreqRes, 100, 10000);
                d.ixmeLiaPlot1.bnModalReFit.PerformClick();
                after = ModalParams.QualityOfFit(ref f.Modes.XModes, d.ixmeLiaPlot1.S[24].YData, d.ixmeLiaPlot1.S[25].YData, f.Data.FreqRes, 100, 10000);
                d.ixmeLiaPlot1.bnModalDeleteAll.PerformClick();
                d.Close();
            });
            f.menuCurveFit.PerformClick();
            ModeShape m = fitted.OrderBy(x => Math.Abs(x.Frequency - 1000)).First();
            Assert.InRange(m.Frequency, 1000 - f.Data.FreqRes, 1000 + f.Data.FreqRes);
            Assert.InRange(m.Damping, 0.015, 0.025);
            Assert.InRange(m.Stiffness, 1.3, 1.9);
            Assert.True(after <= before);
            Assert.Null(f.Modes.XModes);
            f.Close();
        }

        static DlgRcsaCurveFit Dlg(TXF t, int direction)
        {
            DlgRcsaCurveFit d = new DlgRcsaCurveFit { Prefs = t.Prefs, Txf = t, Direction = direction };
            for (int s = 0; s < 28; s++)
                d.ixmeLiaPlot1.SetSeriesData(s, null, new double[1601], 0, 0, 12.5, 1);
            return d;
        }

        // Puts the FRF of the modes into the pair ser, ser + 1.
        static void Frf(DlgRcsaCurveFit d, int ser, params ModeShape[] modes)
        {
            double[] re = new double[1601], im = new double[1601];
            ModalParams.CalcFRF(modes, new ModeShape(), new ModeShape(), re, im, 12.5, 0, 1e6);
            d.ixmeLiaPlot1.SetSeriesData(ser, null, re, 0, 0, 12.5, 1);
            d.ixmeLiaPlot1.SetSeriesData(ser + 1, null, im, 0, 0, 12.5, 1);
        }

        static ModeShape Mode(double frequency)
        {
            return (new ModeShape { Frequency = frequency, Stiffness = 1e7, Damping = 0.02 });
        }

        // Re-Fit of a direct fit works on the direct pair 24/25, not on the artifact pair 0/1.
        [Fact]
        public void ReFitOfADirectFitUsesTheDirectData()
        {
            TXF t = new TXF();
            DlgRcsaCurveFit d = Dlg(t, 0);
            Frf(d, 24, Mode(1000));
            t.Modes.XModes = new[] { new ModeShape { Frequency = 1010, Stiffness = 1.2e7, Damping = 0.02 } };
            d.Show();
            d.ixmeLiaPlot1.bnModalReFit.PerformClick();
            Assert.Equal(1000, t.Modes.XModes[0].Frequency, 1.0);
            Assert.Equal(1e7, t.Modes.XModes[0].Stiffness, 1e5);
            d.Close();
        }

        // An artifact fit (10, 11) goes on to its cross pair (4/5, 6/7) over the cross band, index
        // 2 for X and 3 for Y. Here band 2 starts at 2000 Hz, past the 1000 Hz mode.
        [Fact]
        public void ArtifactCrossFitsUseTheCrossBand()
        {
            TXF t = new TXF();
            t.Stability.FreqMin[2] = 2000;
            DlgRcsaCurveFit d = Dlg(t, 10);
            Frf(d, 0, Mode(1000));
            Frf(d, 4, Mode(1000), Mode(3000));
            d.Show();
            Next(q => q.Close());
            d.ixmeLiaPlot1.bnModalAutoFit.PerformClick();
            Assert.Equal(3000, t.ArtifactCross.XModes[0].Frequency, 20.0);
            d.Close();

            d = Dlg(t, 11);
            Frf(d, 6, Mode(1000), Mode(3000));
            t.ArtifactDirect.YModes = new[] { new ModeShape { Frequency = 1010, Stiffness = 1.2e7, Damping = 0.02 } };
            d.Show();
            d.ixmeLiaPlot1.bnModalReFit.PerformClick();
            Assert.Equal(1000, t.ArtifactCross.YModes[0].Frequency, 2.0);
            d.Close();
        }

        // With no artifact direct modes (none fitted yet, or none found in the band), neither
        // Re-Fit nor Auto Fit goes on to the measured cross pair.
        [Fact]
        public void ArtifactFitWithoutDirectModesLeavesTheCrossUnfitted()
        {
            TXF t = new TXF();
            t.Stability.FreqMax[0] = 500;
            DlgRcsaCurveFit d = Dlg(t, 10);
            Frf(d, 0, Mode(1000));
            Frf(d, 4, Mode(1000));
            d.Show();
            d.ixmeLiaPlot1.bnModalReFit.PerformClick();
            Next(q => q.Close());
            d.ixmeLiaPlot1.bnModalAutoFit.PerformClick();
            Assert.Null(t.ArtifactDirect.XModes);
            Assert.Null(t.ArtifactCross.XModes);
            d.Close();
        }
    }
}
