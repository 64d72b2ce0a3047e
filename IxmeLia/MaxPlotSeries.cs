using System.Drawing;

namespace IxmeLia
{
    /// <summary>
    /// One data series of the plot: its samples, their scaling and how the line is drawn.
    /// </summary>
    public class MaxPlotSeries
    {
        public string Name;
        public double[] XData;
        public double[] YData;
        public double XOffset, YOffset;
        public double XScale = 1.0, YScale = 1.0;
        public int LineType, LineThickness = 1;
        public Color LineColor = Color.Blue, FillColor = Color.Blue;

        /// <summary>
        /// X of point i: evenly spaced from XOffset by XScale when there is no XData.
        /// </summary>
        public double XValue(int i)
        {
            if (XData == null)
                return (XOffset + i * XScale);
            return (XData[i] * XScale + XOffset);
        }

        public double YValue(int i)
        {
            return (YData[i] * YScale + YOffset);
        }
    }
}
