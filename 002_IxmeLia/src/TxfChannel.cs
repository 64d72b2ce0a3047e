namespace IxmeLia
{
    /// <summary>
    /// Settings of one measurement channel (tool/workpiece X, Y, Z).
    /// </summary>
    public class TxfChannel
    {
        public int Enable;
    }
}
