namespace IxmeLia
{
	/// <summary>
	/// The measured data (TXF.Data): per channel the FRF as re/im pairs and its coherence, with
	/// FreqRes (Hz) between bins; SaveStimFreq is a saved stimulus spectrum (msp form 2).
	/// </summary>
	public class TxfData
	{
		public double FreqRes;
		public float[,] ComplexG = new float[6,2*TXF.FRF_SIZE];
		public float[,] Coherence = new float[6,TXF.FRF_SIZE];
		public double[] SaveStimFreq;
	}
}
