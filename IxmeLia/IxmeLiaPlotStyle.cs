/*
 * Edits one plot series' look: Load copies the series' line type, thickness and colours into the
 * controls, the colour buttons keep their picked colour as their own BackColor, and OK writes them
 * back to the plot and redraws it. plot and Series must be set before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Edits the line type, thickness and colours of one plot series; OK applies them and
    /// redraws the plot.
    /// </summary>
    public partial class IxmeLiaPlotStyle : Form
    {
        public IxmeLiaPlot plot;
        public int Index;
        public int Series;

        public IxmeLiaPlotStyle()
        {
            InitializeComponent();
        }

        private void IxmeLiaPlotStyle_Load(object sender, EventArgs e)
        {
            MaxPlotSeries s = plot.S[Series];
            Text = s.Name;
            cbLineType.SelectedIndex = s.LineType == (int)LineTypes.Solid ? 0 : 1;
            // Clamped to 1..10, so a thickness of 15 shows as 10.
            udThickness.Value = Math.Max(1, Math.Min(10, s.LineThickness));
            bnLineColor.BackColor = s.LineColor;
            bnFillColor.BackColor = s.FillColor;
        }

        private void bnColor_Click(object sender, EventArgs e)
        {
            ColorDialog d = new ColorDialog();
            // Both colour buttons share this handler; the clicked button's BackColor is the stored
            // colour.
            d.Color = ((Button)sender).BackColor;
            if (d.ShowDialog() == DialogResult.OK) ((Button)sender).BackColor = d.Color;
            d.Dispose();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            plot.SetSeriesLook(Series, cbLineType.SelectedIndex, bnLineColor.BackColor, (int)udThickness.Value, bnFillColor.BackColor);
            plot.RedrawAll(false);
        }
    }
}
