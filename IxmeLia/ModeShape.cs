namespace IxmeLia
{
    /// <summary>
    /// One fitted mode: natural frequency (Hz), modal stiffness, damping ratio and mass, with the
    /// band it was fitted over. AutoCalculate is nonzero for a mode the fit may still move.
    /// </summary>
    public struct ModeShape
    {
        public double Frequency, Stiffness, Damping, Mass, LowerBound, UpperBound;
        public int AutoCalculate;
    }
}
