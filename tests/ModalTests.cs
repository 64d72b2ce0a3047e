/*
 * Checks the modal fitting code against FRFs built from two known modes, A at 300 Hz and B at 800
 * Hz. Frf makes the test spectrum with ModalParams.CalcFRF. Each test then computes, perturbs and
 * refits, or runs the quality-of-fit dialog, and compares the result with the known modes through
 * AssertMode. The last test checks the series labels by machine type.
 */
using System;
using Xunit;

namespace IxmeLia.Tests
{
    public class ModalTests
    {
        static readonly ModeShape A = new ModeShape { Frequency = 300, Stiffness = 2e7, Damping = 0.03 };
        static readonly ModeShape B = new ModeShape { Frequency = 800, Stiffness = 5e7, Damping = 0.02 };

        // The FRF of the modes at 1 Hz steps up to 2000 Hz, as the curve-fit window makes it.
        static void Frf(ModeShape[] Modes, ModeShape Lower, ModeShape Upper, out double[] Re, out double[] Im)
        {
            // 2001 points cover 0 to 2000 Hz inclusive at the 1.0 Hz step passed below, so index i
            // is i Hz.
            Re = new double[2001];
            Im = new double[2001];
            ModalParams.CalcFRF(Modes, Lower, Upper, Re, Im, 1.0, 0.0, 1000000.0);
        }

        static void AssertMode(ModeShape Want, ModeShape Got, double Tol)
        {
            // Frequency must match within Tol of its value, while stiffness and damping get ten
            // times that; with Tol 1e-3, mode A must land within 300 ± 0.3 Hz, 2e7 ± 2e5 and 0.03
            // ± 0.0003.
            Assert.Equal(Want.Frequency, Got.Frequency, Want.Frequency * Tol);
            Assert.Equal(Want.Stiffness, Got.Stiffness, Want.Stiffness * Tol * 10);
            Assert.Equal(Want.Damping, Got.Damping, Want.Damping * Tol * 10);
        }

        [Fact]
        public void CalcFRFGivesPeakAndStaticFlexibility()
        {
            double[] Re, Im;
            Frf(new[] { A }, new ModeShape(), new ModeShape(), out Re, out Im);
            // At index 0 (0 Hz) the single mode gives its static flexibility 1/k = 1/2e7 = 5e-8
            // and no imaginary part.
            Assert.Equal(1 / 2e7, Re[0], 1e-15);
            Assert.Equal(0.0, Im[0]);
            // At resonance, index 300, the response is purely imaginary with magnitude
            // 1/(2·0.03·2e7) ≈ 8.33e-7.
            Assert.Equal(-1 / (2 * 0.03 * 2e7), Im[300], 1e-15);
            Assert.Equal(0.0, Re[300], 1e-15);
            // No modes and zero residuals (Delete All) add nothing; an upper residual adds its
            // flexibility below its frequency.
            Frf(null, new ModeShape(), new ModeShape(), out Re, out Im);
            Assert.Equal(0.0, Re[300]);
            Frf(null, new ModeShape(), new ModeShape { Frequency = 1e5, Stiffness = 1e8 }, out Re, out Im);
            Assert.Equal(1e-8, Re[300], 1e-11);
        }

        [Fact]
        public void OptimizeRecoversPerturbedModes()
        {
            double[] Re, Im;
            ModeShape Lower = new ModeShape(), Upper = new ModeShape { Frequency = 5000, Stiffness = 2e8, Damping = 0.05 };
            Frf(new[] { A, B }, Lower, Upper, out Re, out Im);
            // The asserts below compare M and U with A, B and Upper as unchanged originals, so
            // they hold only while the perturbations act on separate copies. A starts at 309 Hz,
            // 1.6e7, 0.039 and B at 784 Hz, 6e7, 0.016.
            ModeShape[] M = { A, B };
            M[0].Frequency *= 1.03; M[0].Stiffness *= 0.8; M[0].Damping *= 1.3;
            M[1].Frequency *= 0.98; M[1].Stiffness *= 1.2; M[1].Damping *= 0.8;
            ModeShape U = Upper;
            U.Stiffness *= 1.3;
            // The error band of 100 to 1500 Hz spans both modes but not the upper residual at 5000
            // Hz.
            double Before = ModalParams.QualityOfFit(ref M, Re, Im, 1.0, 100, 1500);
            // Mode 1 alone leaves mode 0 untouched.
            ModalParams.Optimize(ref M, ref Lower, ref U, 1, Re, Im, 1.0, 100, 1500, 10, 1.02, 1.05, 0);
            Assert.Equal(A.Frequency * 1.03, M[0].Frequency);
            // F3 = 0 holds the residuals.
            Assert.Equal(Upper.Stiffness * 1.3, U.Stiffness);
            // Forty rounds with -1 in place of a mode index must move both modes, and the nonzero
            // last argument lets the upper residual come back to within 1% of 2e8; the lower
            // residual, with zero stiffness, must stay zero.
            for (int i = 0; i < 40; i++)
                ModalParams.Optimize(ref M, ref Lower, ref U, -1, Re, Im, 1.0, 100, 1500, 5, 1.010, 1.025, 0.100);
            Assert.True(ModalParams.QualityOfFit(ref M, Re, Im, 1.0, 100, 1500) < Before);
            AssertMode(A, M[0], 1e-3);
            AssertMode(B, M[1], 1e-3);
            Assert.Equal(Upper.Stiffness, U.Stiffness, Upper.Stiffness * 1e-2);
            Assert.Equal(0.0, Lower.Stiffness);
        }

        [Fact]
        public void QualityOfFitDialogReturnsTheModesOfTheFrf()
        {
            double[] Re, Im;
            Frf(new[] { A, B }, new ModeShape(), new ModeShape(), out Re, out Im);
            // Noise of about 5% of the peaks: its peaks lower the error too little to be kept.
            Random R = new Random(1);
            // The noise goes on the real part only and spans ±4e-8, against peaks of about 8.3e-7
            // for A and 5e-7 for B.
            for (int i = 0; i < Re.Length; i++)
                Re[i] += (R.NextDouble() - 0.5) * 8e-8;
            DlgQualityOfFit Dlg = new DlgQualityOfFit();
            Dlg.FreqMin = 100;
            Dlg.FreqMax = 1500;
            Dlg.Prefs = new TxfPreferenceParams();
            Dlg.Stability = new StabilityParams();
            Dlg.FitType = 0;
            // DModes starts empty, and the dialog's fit fills it with the modes it finds.
            Dlg.DModes = null;
            Dlg.LowerRes = new ModeShape();
            Dlg.UpperRes = new ModeShape();
            Dlg.RealData = Re;
            Dlg.ImagData = Im;
            Dlg.CohData = new double[Re.Length];
            Dlg.XScale = 1.0;
            // Show runs the Load handler, which fits, without a modal loop.
            Dlg.Show();
            Dlg.Close();
            Assert.Equal(2, Dlg.DModes.Length);
            // The dialog returns its modes in no fixed order, so sorting by frequency pairs them
            // with A and B.
            Array.Sort(Dlg.DModes, (p, q) => p.Frequency.CompareTo(q.Frequency));
            AssertMode(A, Dlg.DModes[0], 2e-3);
            AssertMode(B, Dlg.DModes[1], 2e-3);
        }

        [Fact]
        public void TxfLabelTakesTheMachineTypesModule()
        {
            // Machine types 10 and 8 name series through their own modules, and type 1 falls back
            // to ModuleBase's names; series 26 is checked only for its prefix.
            Assert.Equal("Real X'-Direction Tool FRF", TxfLabel.DataSeries(10, 0));
            Assert.Equal("Real Feed-Direction Workpiece FRF", TxfLabel.DataSeries(8, 4));
            Assert.Equal("Real X-Direction Workpiece FRF", TxfLabel.DataSeries(1, 4));
            Assert.StartsWith("Real ", TxfLabel.DataSeries(10, 26));
        }
    }
}
