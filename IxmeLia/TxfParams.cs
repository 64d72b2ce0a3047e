namespace IxmeLia
{
    /// <summary>
    /// Measurement settings of the tap test: the machine type (which module), the channel shown
    /// and the bandwidth code.
    /// </summary>
    public class TxfParams
    {
        public int MachineType, ActiveChannel, Bandwidth;
    }
}
