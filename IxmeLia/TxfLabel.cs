namespace IxmeLia
{
    /// <summary>
    /// Series labels by machine type: the face milling (8) and blade milling (10) modules name
    /// their own series; every other machine type uses ModuleBase's names.
    /// </summary>
    public class TxfLabel
    {
        public static string DataSeries(int MachineType, int Series)
        {
            switch (MachineType)
            {
                case 8:
                    return ModuleThinWall.DataSeries(Series);
                case 10:
                    return ModuleBlade.DataSeries(Series);
            }
            return ModuleBase.DataSeries(Series);
        }
    }
}
