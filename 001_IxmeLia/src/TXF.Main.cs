using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Daq;

namespace IxmeLia
{
	/// <summary>
	/// The main window's constants, state and the members TXF.cs uses.
	/// </summary>
	public partial class TXF : System.Windows.Forms.Form
	{
		// Sample rate (Hz) of every record; a double, so PRACTICESAMPLES / SAMPFREQ is not 0.
		public const double SAMPFREQ = 100000.0;
		public const int FFT_SIZE = 4096;
		// FRF lines kept: FFT_SIZE/2.56, the band the decimation filter leaves free of aliasing.
		public const int FRF_SIZE = 1600;
		public const int PRACTICESAMPLES = 2048;
		// DC lead-in (s); DCOFFTIME*SAMPFREQ = 1000 samples.
		public const double DCOFFTIME = 0.01;
		// Full scale (V) of range codes 0..7, the most sensitive first; 8 marks a channel that
		// still needs practice.
		public static readonly double[] ADCRANGE = { 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0, 10.0 };
		// Decimation factor by P.Bandwidth: FRF_SIZE lines up to 19.5 kHz (0) ... 2.4 kHz (3).
		public static readonly int[] DECFACTOR = { 2, 4, 8, 16 };

		public TxfPreferenceParams Prefs = new TxfPreferenceParams();
		public TxfParams P = new TxfParams();
		public TxfChannel[] Ch = new TxfChannel[6];
		public TxfData Data = new TxfData();
		public SignalProcessing msp = new SignalProcessing();
		public DlgProgress ProgressDlg = new DlgProgress();
		public DaqDevice NewDAQ;

		public int Sampling, Hit, GoodHits, PracticeHit, PracticeToMeasure, StimPracticeLevel, RespPracticeLevel;
		public int Modified, ModifiedData, SN, Domain;
		public bool NeedToCalcLobes, NeedToCalcBoeing, NeedToCalcRC, AACalibrate;

		[Flags]
		public enum SoundFlags { SND_ASYNC = 0x0001, SND_FILENAME = 0x00020000 }

		[DllImport("winmm.dll")]
		public static extern bool PlaySound(string pszSound, IntPtr hmod, SoundFlags fdwSound);

		/// <summary>
		/// The stability module of the machine type P.MachineType.
		/// </summary>
		public ModuleBase CutModule
		{
			get
			{
				switch (P.MachineType)
				{
					case 1: return (new ModuleTurning());
					case 2: return (new ModuleBoring());
					case 3: return (new ModuleRCSA());
					case 4: return (new ModuleSmallTool());
					case 5: return (new ModuleHelical());
					case 6: return (new ModulePlungeMilling());
					case 8: return (new ModuleThinWall());
					case 10: return (new ModuleBlade());
					default: return (new ModuleBase());
				}
			}
		}

		/// <summary>
		/// Creates NewDAQ for the chosen device type; the one stand-in device serves every type.
		/// </summary>
		public void ChangeDAC(int daqType)
		{
			if (NewDAQ != null) NewDAQ.StopNow();
			NewDAQ = new DaqDevice();
		}

		/// <summary>
		/// Device settings beyond those the callers make; the stand-in device needs none.
		/// </summary>
		public void DaqSetup()
		{
		}

		/// <summary>
		/// Saves the current preferences before practice changes the ranges.
		/// </summary>
		public void BlueSwarfSave()
		{
			Prefs.FileWrite(0);
		}
	}
}
