namespace IxmeLia
{
    /// <summary>
    /// Which stability solution a module uses: 1 is the axial one (ModuleBoring returns 1).
    /// </summary>
    public enum SolutionState
    {
        AXIAL = 1
    }
}
