using System;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Edits one mode: frequency (Hz), stiffness (N/m, or lb/in when MetricUnits is not 1),
    /// damping (%) and mass, and whether the plot may re-estimate it.
    /// </summary>
    public partial class IxmeLiaPlotModes : Form
    {
        public int MetricUnits = 1;
        private ModeShape m;

        public IxmeLiaPlotModes()
        {
            InitializeComponent();
        }

        private double StiffnessFactor
        {
            get { return MetricUnits == 1 ? 1 : 0.0254 * 0.224809; }
        }

        public ModeShape M
        {
            get { return m; }
            set
            {
                m = value;
                tbFrequency.Text = m.Frequency.ToString("G6");
                tbStiffness.Text = (m.Stiffness * StiffnessFactor).ToString("G6");
                tbDamping.Text = (m.Damping * 100).ToString("G6");
                tbMass.Text = m.Mass.ToString("G6");
                ckAuto.Checked = m.AutoCalculate == 1;
            }
        }

        private void IxmeLiaPlotModes_Load(object sender, EventArgs e)
        {
            lbStiffness.Text = MetricUnits == 1 ? "Stiffness (N/m)" : "Stiffness (lb/in)";
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m.Frequency = Convert.ToDouble(tbFrequency.Text);
                m.Stiffness = Convert.ToDouble(tbStiffness.Text) / StiffnessFactor;
                m.Damping = Convert.ToDouble(tbDamping.Text) / 100;
                m.Mass = Convert.ToDouble(tbMass.Text);
                m.AutoCalculate = ckAuto.Checked ? 1 : 0;
                DialogResult = DialogResult.OK;
            }
            catch
            {
                // A box that does not hold a number keeps the dialog open.
            }
        }
    }
}
