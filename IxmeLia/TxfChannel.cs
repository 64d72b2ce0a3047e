namespace IxmeLia
{
    /// <summary>
    /// Settings of one measurement channel (tool/workpiece X, Y, Z).
    /// </summary>
    public class TxfChannel
    {
        public int Enable;
        public int StimRange = 8, RespRange = 8;        // range codes; 8 = practice still needed
        public double Trigger;                          // mV
        public double SignalAcq, PreTrigTime, StimStart, StimDur;   // s
        public int StimUnder, RespUnder, StimOver, RespOver, StimDouble;    // check flags
        public TxfSensor StimSensor = new TxfSensor(), RespSensor = new TxfSensor();
    }
}
