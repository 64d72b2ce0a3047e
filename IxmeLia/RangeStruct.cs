namespace IxmeLia
{
    /// <summary>
    /// Axis limits of a plot pane: X, the left Y axis and the right Y axis (YR), with divisions.
    /// </summary>
    public struct RangeStruct
    {
        public double XMin, XMax, YMin, YMax, YRMin, YRMax;
        public int XDivs, YDivs;
    }
}
