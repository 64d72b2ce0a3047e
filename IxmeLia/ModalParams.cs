using System;

namespace IxmeLia
{
    /// <summary>
    /// The fitted modes of the X and Y directions, with their residual terms, and the routines
    /// that compute and fit the FRF of a set of modes. Each mode is a single degree of freedom,
    /// G(f) = 1 / (K (1 - r^2 + 2i Z r)) with r = f / Frequency, K its Stiffness and Z its
    /// Damping ratio: the real part is positive below the resonance and the imaginary part is
    /// negative, -1/(2 Z K) at r = 1, as IxmeLiaPlot's mode estimate reads them.
    /// The residuals Lower and Upper stand for the modes below and above the fit band. Each is
    /// one more such mode, out of the band: Lower acts there as a mass line, Upper as a constant
    /// flexibility. A residual with zero Stiffness is absent; Delete All and Auto Fit store
    /// all-zero residuals.
    /// </summary>
    public class ModalParams
    {
        public ModeShape[] XModes, YModes;
        public ModeShape XLower, XUpper, YLower, YUpper;

        /// <summary>
        /// Adds the FRF of the modes and both residuals into Real and Imag, whose point i is at
        /// frequency i * FreqRes; points outside FMin..FMax are left as they are.
        /// </summary>
        public static void CalcFRF(ModeShape[] Modes, ModeShape Lower, ModeShape Upper, double[] Real, double[] Imag, double FreqRes, double FMin, double FMax)
        {
            for (int i = 0; i < Real.Length; i++)
            {
                double f = i * FreqRes;
                if (f < FMin || f > FMax)
                    continue;
                if (Modes != null)
                    foreach (ModeShape M in Modes)
                        AddMode(M, f, ref Real[i], ref Imag[i]);
                AddMode(Lower, f, ref Real[i], ref Imag[i]);
                AddMode(Upper, f, ref Real[i], ref Imag[i]);
            }
        }

        /// <summary>
        /// The fit error of the modes alone over FMin..FMax: the sum of the squared distances
        /// between fit and data divided by the sum of the squared data, 0 for a perfect fit.
        /// </summary>
        public static double QualityOfFit(ref ModeShape[] Modes, double[] Real, double[] Imag, double FreqRes, double FMin, double FMax)
        {
            return FitError(Modes == null ? new ModeShape[0] : Modes, Real, Imag, FreqRes, FMin, FMax);
        }

        /// <summary>
        /// Improves the fit over FMin..FMax in place, one parameter at a time: Mode -1 varies all
        /// modes, otherwise only Modes[Mode]. FreqFactor is the factor a Frequency is multiplied
        /// or divided by, KZFactor the factor for Stiffness and Damping, and ResidualFraction the
        /// fraction a residual's Stiffness is changed by (0 holds the residuals). A change is
        /// repeated while it lowers the error; then the factor is narrowed to its square root,
        /// Steps times in all. So the coarse call (10, 1.02, 1.05, 0) ends in steps near 4e-5 and
        /// the fine call (5, 1.010, 1.025, 0.100) near 6e-4. The error minimised is that of
        /// QualityOfFit with the residuals added.
        /// </summary>
        public static void Optimize(ref ModeShape[] Modes, ref ModeShape Lower, ref ModeShape Upper, int Mode, double[] Real, double[] Imag, double FreqRes, double FMin, double FMax, int Steps, double FreqFactor, double KZFactor, double ResidualFraction)
        {
            int i, n = Modes == null ? 0 : Modes.Length;
            // The residuals ride at the end of one array, so the error sees them like modes.
            ModeShape[] M = new ModeShape[n + 2];
            for (i = 0; i < n; i++)
                M[i] = Modes[i];
            M[n] = Lower;
            M[n + 1] = Upper;
            double Best = FitError(M, Real, Imag, FreqRes, FMin, FMax);
            for (i = 0; i < n; i++)
            {
                if (Mode != -1 && Mode != i)
                    continue;
                Vary(ref M[i].Frequency, FreqFactor, Steps, ref Best, M, Real, Imag, FreqRes, FMin, FMax);
                Vary(ref M[i].Stiffness, KZFactor, Steps, ref Best, M, Real, Imag, FreqRes, FMin, FMax);
                Vary(ref M[i].Damping, KZFactor, Steps, ref Best, M, Real, Imag, FreqRes, FMin, FMax);
            }
            if (ResidualFraction != 0)
            {
                Vary(ref M[n].Stiffness, 1 + ResidualFraction, Steps, ref Best, M, Real, Imag, FreqRes, FMin, FMax);
                Vary(ref M[n + 1].Stiffness, 1 + ResidualFraction, Steps, ref Best, M, Real, Imag, FreqRes, FMin, FMax);
            }
            for (i = 0; i < n; i++)
                Modes[i] = M[i];
            Lower = M[n];
            Upper = M[n + 1];
        }

        /// <summary>
        /// Multiplies V (a field of one of the modes in M) by Factor, or divides it, while that
        /// lowers the error Best, narrowing the factor Steps times. A change that does not lower
        /// the error is undone.
        /// </summary>
        private static void Vary(ref double V, double Factor, int Steps, ref double Best, ModeShape[] M, double[] Real, double[] Imag, double FreqRes, double FMin, double FMax)
        {
            for (int s = 0; s < Steps; s++, Factor = Math.Sqrt(Factor))
            {
                foreach (double F in new double[] { Factor, 1 / Factor })
                {
                    for (int k = 0; k < 100; k++)
                    {
                        double Old = V;
                        V *= F;
                        double E = FitError(M, Real, Imag, FreqRes, FMin, FMax);
                        if (E < Best)
                            Best = E;
                        else
                        {
                            V = Old;
                            break;
                        }
                    }
                }
            }
        }

        private static double FitError(ModeShape[] M, double[] Real, double[] Imag, double FreqRes, double FMin, double FMax)
        {
            double E = 0, D = 0;
            for (int i = 0; i < Real.Length; i++)
            {
                double f = i * FreqRes;
                if (f < FMin || f > FMax)
                    continue;
                double Re = 0, Im = 0;
                foreach (ModeShape Mode in M)
                    AddMode(Mode, f, ref Re, ref Im);
                E += (Re - Real[i]) * (Re - Real[i]) + (Im - Imag[i]) * (Im - Imag[i]);
                D += Real[i] * Real[i] + Imag[i] * Imag[i];
            }
            return E / D;
        }

        /// <summary>
        /// Adds one mode's FRF at frequency f; a mode of zero Stiffness adds nothing.
        /// </summary>
        private static void AddMode(ModeShape M, double f, ref double Re, ref double Im)
        {
            if (M.Stiffness == 0)
                return;
            double r = f / M.Frequency, a = 1 - r * r, b = 2 * M.Damping * r;
            double q = M.Stiffness * (a * a + b * b);
            Re += a / q;
            Im -= b / q;
        }
    }
}
