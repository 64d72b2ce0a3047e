using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Fits modes to RealData/ImagData (point i at i * XScale Hz) over the band FreqMin..FreqMax
    /// when it loads, shows the number of modes and the fit error, and hands the modes back in DModes,
    /// LowerRes and UpperRes. FitType 0 (direct) takes its limits from Prefs' LobeFit settings,
    /// 1 (artifact) from its RcsaFit settings.
    /// </summary>
    public class DlgQualityOfFit : System.Windows.Forms.Form
    {
        public double FreqMin, FreqMax;
        public TxfPreferenceParams Prefs;
        public StabilityParams Stability;
        public int FitType;
        public ModeShape[] DModes;
        public ModeShape LowerRes, UpperRes;
        public double[] RealData, ImagData, CohData;
        public double XScale;
        private System.Windows.Forms.Label lbModes;
        private System.Windows.Forms.Label lbQuality;
        private System.Windows.Forms.Button bnOK;

        public DlgQualityOfFit()
        {
            InitializeComponent();
        }

        private void DlgQualityOfFit_Load(object sender, EventArgs e)
        {
            Fit();
        }

        /// <summary>
        /// Picks the magnitude peaks of the band that are the highest point of their own
        /// half-power band, and adds a mode at each, highest first: frequency at the peak, damping
        /// from the half-power width, stiffness from the height, 1/(2 Z K). After each mode the
        /// set is refined with ModalParams.Optimize; adding stops at the maximum number of modes,
        /// once the fit error is within the error limit, or at a mode that does not lower it by
        /// at least the limit.
        /// </summary>
        public void Fit()
        {
            int i, a, b;
            int MaxModes = FitType == 0 ? Prefs.LobeFitMaxModes : Prefs.RcsaFitMaxModes;
            double Limit = FitType == 0 ? Prefs.LobeFitErrorLimit : Prefs.RcsaFitErrorLimit;
            double[] Mag = new double[RealData.Length];
            for (i = 0; i < Mag.Length; i++)
                Mag[i] = Math.Sqrt(RealData[i] * RealData[i] + ImagData[i] * ImagData[i]);
            int i0 = (int)Math.Ceiling(FreqMin / XScale);
            int i1 = Math.Min(Mag.Length - 1, (int)(FreqMax / XScale));
            List<ModeShape> Peaks = new List<ModeShape>();
            for (i = i0 + 1; i < i1; i++)
            {
                double h = Mag[i] / Math.Sqrt(2.0);
                for (a = i; a > i0 && Mag[a] >= h && Mag[a] <= Mag[i]; a--) ;
                for (b = i; b < i1 && Mag[b] >= h && Mag[b] <= Mag[i]; b++) ;
                // A higher point, or the band's edge, before the half-power level: no peak here.
                if (Mag[a] >= h || Mag[b] >= h || Mag[i - 1] == Mag[i])
                    continue;
                // The half-power frequencies are interpolated between bins.
                double fa = (a + (h - Mag[a]) / (Mag[a + 1] - Mag[a])) * XScale;
                double fb = (b - (h - Mag[b]) / (Mag[b - 1] - Mag[b])) * XScale;
                ModeShape M = new ModeShape();
                M.Frequency = i * XScale;
                M.Damping = (fb - fa) / (2 * M.Frequency);
                M.Stiffness = 1 / (2 * M.Damping * Mag[i]);
                Peaks.Add(M);
            }
            // Highest first: the height is 1/(2 Z K).
            Peaks.Sort((p, q) => (p.Stiffness * p.Damping).CompareTo(q.Stiffness * q.Damping));
            double Quality = ModalParams.QualityOfFit(ref DModes, RealData, ImagData, XScale, FreqMin, FreqMax);
            for (i = 0; i < Peaks.Count && i < MaxModes && Quality > Limit; i++)
            {
                List<ModeShape> Modes = new List<ModeShape>(DModes ?? new ModeShape[0]);
                Modes.Add(Peaks[i]);
                ModeShape[] Trial = Modes.ToArray();
                double Last, Q = Quality;
                for (a = 0; a < 50; a++)
                {
                    Last = Q;
                    ModalParams.Optimize(ref Trial, ref LowerRes, ref UpperRes, -1, RealData, ImagData, XScale, FreqMin, FreqMax, 10, 1.02, 1.05, 0);
                    Q = ModalParams.QualityOfFit(ref Trial, RealData, ImagData, XScale, FreqMin, FreqMax);
                    if (Last - Q < 1e-6)
                        break;
                }
                // A mode that lowers the error by less than the limit is fitting noise: it is
                // dropped and the fit ends.
                if (Quality - Q < Limit)
                    break;
                DModes = Trial;
                Quality = Q;
            }
            lbModes.Text = "Number of modes: " + (DModes == null ? 0 : DModes.Length);
            lbQuality.Text = String.Format("Fit error: {0:F3} %", Quality * 100);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lbModes = new System.Windows.Forms.Label();
            this.lbQuality = new System.Windows.Forms.Label();
            this.bnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbModes
            // 
            this.lbModes.Location = new System.Drawing.Point(12, 12);
            this.lbModes.Name = "lbModes";
            this.lbModes.Size = new System.Drawing.Size(260, 20);
            this.lbModes.Text = "Number of modes:";
            // 
            // lbQuality
            // 
            this.lbQuality.Location = new System.Drawing.Point(12, 36);
            this.lbQuality.Name = "lbQuality";
            this.lbQuality.Size = new System.Drawing.Size(260, 20);
            this.lbQuality.Text = "Fit error:";
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(98, 64);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(88, 26);
            this.bnOK.Text = "OK";
            // 
            // DlgQualityOfFit
            // 
            this.AcceptButton = this.bnOK;
            this.ClientSize = new System.Drawing.Size(284, 100);
            this.Controls.Add(this.lbModes);
            this.Controls.Add(this.lbQuality);
            this.Controls.Add(this.bnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgQualityOfFit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quality of Fit";
            this.Load += new System.EventHandler(this.DlgQualityOfFit_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
