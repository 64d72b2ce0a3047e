namespace IxmeLia
{
    /// <summary>
    /// Cut types as stored in CutParams.CutType.
    /// </summary>
    public static class CutModel
    {
        public const int Profile = 0;
    }
}
