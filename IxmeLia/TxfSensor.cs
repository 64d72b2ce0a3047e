namespace IxmeLia
{
    /// <summary>
    /// A channel's sensor: a reading in volts becomes volts * CalFactor + BaseOffset().
    /// </summary>
    public class TxfSensor
    {
        public double CalFactor = 1.0;

        /// <summary>
        /// The sensor's reading at zero input, in its units: none for these sensors.
        /// </summary>
        public double BaseOffset()
        {
            return (0.0);
        }
    }
}
