using System;
using System.Drawing;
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
		public StabilityParams Stability = new StabilityParams();
		// Fitted modes: the direct X/Y fits, and the artifact direct and cross fits.
		public ModalParams Modes = new ModalParams(), ArtifactDirect = new ModalParams(), ArtifactCross = new ModalParams();

		public int Sampling, Hit, GoodHits, PracticeHit, PracticeToMeasure, StimPracticeLevel, RespPracticeLevel;
		public int Modified, ModifiedData, SN, Domain;
		public bool NeedToCalcLobes, NeedToCalcBoeing, NeedToCalcRC, AACalibrate;

		public TXF()
		{
			for (int i=0; i<6; i++) Ch[i] = new TxfChannel();

			InitializeComponent();

			Prefs.FileRead(0);
			ChangeDAC(Prefs.DaqType);
			// A chosen device is connected at start; DCOffsetStart offers to connect when it is not.
			if (Prefs.DaqType != 0)
			{
				string s;
				NewDAQ.Connect(Prefs.DaqName, out s);
			}

			MaxPlotTabUpdate("TXF");
			ShowNewMaxPlot(P.ActiveChannel);
		}

		/// <summary>
		/// Starts practice hits at the most sensitive ranges. DCOffsetStart calls it as (null, null)
		/// on the way to a measurement, which PracticeToMeasure records.
		/// </summary>
		public void menuPractice_Click(object sender, EventArgs e)
		{
			PracticeToMeasure = (sender == null) ? 1 : 0;
			StimPracticeLevel = 0;
			RespPracticeLevel = 0;
			GoodHits = 0;
			PracticeHit = 0;

			MaxPlotTabUpdate("Practice");
			PracticeStart();
		}

		private void menuMeasure_Click(object sender, EventArgs e)
		{
			DCOffsetStart();
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void bnTxfAutoOK_Click(object sender, EventArgs e)
		{
			PracticeCancel();
		}

		private void bnTxfOK_Click(object sender, EventArgs e)
		{
			MeasureStop(true);
		}

		private void bnTxfCancel_Click(object sender, EventArgs e)
		{
			MeasureStop(false);
		}

		/// <summary>
		/// Arms the device for one practice record of PRACTICESAMPLES at the practice ranges.
		/// </summary>
		public void PracticeStart()
		{
			NewDAQ.Frequency = SAMPFREQ;
			NewDAQ.Samples = (uint)PRACTICESAMPLES;
			NewDAQ.Looping = 0;
			NewDAQ.TrigUsed = 1;
			NewDAQ.TrigSource = 0;
			NewDAQ.TrigRange = StimPracticeLevel;
			NewDAQ.TrigPreSamples = PRACTICESAMPLES/16;
			NewDAQ.TrigLevel = Ch[P.ActiveChannel].Trigger*0.001;

			NewDAQ.ChanRange[0] = StimPracticeLevel;
			NewDAQ.ChanRange[1] = RespPracticeLevel;
			for (int i=2; i<4; i++) NewDAQ.ChanRange[i] = NewDAQ.GetLargestRange();

			DaqSetup();

			if (NewDAQ.ConfigureSimModule(true,true) != 0 || NewDAQ.Setup() != 0 || NewDAQ.Start() != 0)
			{
				return;
			}

			Sampling = 1;
		}

		/// <summary>
		/// Polls the device; once its record is ready, practice (Sampling 1) grades the hit and
		/// re-arms, the DC capture (2) stores the offsets and arms the first hit, and a hit (3) is
		/// stored and the next one armed. The timer waits while a step runs, as a step may show a
		/// message box.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (Sampling == 0 || NewDAQ.RecordReady == false) return;

			timer1.Enabled = false;

			if (Sampling == 1)
			{
				PracticeAcquire();
			}
			else if (Sampling == 2)
			{
				for (int ch=0; ch<2; ch++)
				{
					double[] d;
					NewDAQ.GetChannelData(ch,out d);
					double sum = 0.0;
					foreach (double v in d) sum += v;
					NewDAQ.DCOffset[ch] = sum / d.Length;
				}

				Sampling = 0;
				Hit = 0;
				MeasureStart();
			}
			else if (Sampling == 3)
			{
				Sampling = 0;
				MeasureAcquire();
				ShowNewMaxPlot(22);
				MeasureStart();
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Ends a measurement. With OK the good hits of the active channel (series 100+2k and
		/// 101+2k of k &lt; Hit, neither marked bad nor rejected) become its FRF, the H1 estimate
		/// (average of X·conj(F) over average of |F|²), and its coherence.
		/// </summary>
		public void MeasureStop(bool ok)
		{
			int i, k, n = 0, c = P.ActiveChannel;

			Sampling = 0;
			NewDAQ.StopNow();

			if (ok)
			{
				double[] sr = new double[FRF_SIZE], si = new double[FRF_SIZE], sff = new double[FRF_SIZE], sxx = new double[FRF_SIZE];
				for (k=0; k<Hit; k++)
				{
					MaxPlotSeries F = MaxPlot1.S[100+2*k], X = MaxPlot1.S[101+2*k];
					if (F.LineType != 0 || X.LineType != 0) continue;

					double[] f = new double[FFT_SIZE], x = new double[FFT_SIZE];
					Array.Copy(F.YData,f,Math.Min(FFT_SIZE,F.YData.Length));
					Array.Copy(X.YData,x,Math.Min(FFT_SIZE,X.YData.Length));
					msp.FFT(f,0,2);
					msp.FFT(x,0,2);

					for (i=0; i<FRF_SIZE; i++)
					{
						double fr = f[2*i], fi = f[2*i+1], xr = x[2*i], xi = x[2*i+1];
						sr[i] += xr*fr + xi*fi;
						si[i] += xi*fr - xr*fi;
						sff[i] += fr*fr + fi*fi;
						sxx[i] += xr*xr + xi*xi;
					}
					n++;
				}

				for (i=0; i<FRF_SIZE && n > 0; i++)
				{
					Data.ComplexG[c,2*i] = (float)(sr[i] / sff[i]);
					Data.ComplexG[c,2*i+1] = (float)(si[i] / sff[i]);
					Data.Coherence[c,i] = (float)((sr[i]*sr[i] + si[i]*si[i]) / (sff[i]*sxx[i]));
				}
			}

			MaxPlotTabUpdate("TXF");
			ShowNewMaxPlot(c);
		}

		/// <summary>
		/// Shows the plot tabs of a job: "Practice" or "Measure" adds that job's tab and selects
		/// it; "TXF" shows neither and selects the main tab.
		/// </summary>
		public void MaxPlotTabUpdate(string mode)
		{
			TabControl t = MaxPlot1.tabControl1;
			TabPage job = (mode == "Practice") ? MaxPlot1.tabTxfPractice : (mode == "Measure") ? MaxPlot1.tabTxfMeas : null;
			t.SelectedTab = MaxPlot1.tabMain;
			t.TabPages.Remove(MaxPlot1.tabTxfPractice);
			t.TabPages.Remove(MaxPlot1.tabTxfMeas);
			if (job != null)
			{
				t.TabPages.Add(job);
				t.SelectedTab = job;
			}
		}

		/// <summary>
		/// Fills two panes: 19 the practice time records (series 38, 39), 20 their spectra (40,
		/// 41), 22 the measured hits (stimulus 100+2k above, response 101+2k below; only the last
		/// unless ckTxfShowAll), 0 to 5 that channel's FRF from Data (real 2c and imaginary 2c+1
		/// above, coherence 12+2c below).
		/// </summary>
		public void ShowNewMaxPlot(int PlotNumber)
		{
			int i, k;
			IxmeLiaPlot M = MaxPlot1;
			M.SetGraphCount(2);

			if (PlotNumber == 19 || PlotNumber == 20)
			{
				for (i=0; i<2; i++)
				{
					k = (PlotNumber == 19 ? 38 : 40) + i;
					M.SetSeriesName(k,i == 0 ? "Hammer" : "Response");
					M.SetSeriesLook(k,0,i == 0 ? Color.Blue : Color.Red,1,Color.Black);
					M.GraphAddSeries(i,k,true,0);
					M.G[i].Title = (i == 0 ? "Hammer" : "Response") + (PlotNumber == 19 ? "" : " Spectrum");
					M.G[i].XTitle = PlotNumber == 19 ? "Time (s)" : "Frequency (Hz)";
				}
			}
			else if (PlotNumber == 22)
			{
				for (k=(M.ckTxfShowAll.Checked ? 0 : Math.Max(0,Hit-1)); k<Hit; k++)
				{
					M.GraphAddSeries(0,100+2*k,true,0);
					M.GraphAddSeries(1,101+2*k,true,0);
				}
				M.G[0].Title = "Stimulus";
				M.G[1].Title = "Response";
				M.G[0].XTitle = M.G[1].XTitle = "Time (s)";
			}
			else if (PlotNumber >= 0 && PlotNumber < 6)
			{
				int c = PlotNumber;
				SetFRFSeries(M,c,2*c,12+2*c);
				int[] ser = { 2*c, 2*c+1, 12+2*c };
				string[] name = { "Real", "Imag", "Coherence" };
				Color[] col = { Color.Blue, Color.Red, Color.Green };
				for (i=0; i<3; i++)
				{
					M.SetSeriesName(ser[i],name[i]);
					M.SetSeriesLook(ser[i],0,col[i],1,Color.Black);
					M.GraphAddSeries(i/2,ser[i],true,0);
				}
				M.G[0].Title = ModulePlotTitle(c,0);
				M.G[1].Title = ModulePlotTitle(6+c,1);
				M.G[0].XTitle = M.G[1].XTitle = "Frequency (Hz)";
			}

			for (i=0; i<2; i++)
			{
				RangeStruct R;
				M.GraphComputeRange(i,out R);
				M.GraphSetRange(i,(int)RangeAdjType.NewRange,R);
			}
			M.RedrawAll(true);
		}

		/// <summary>
		/// Puts channel c's FRF from Data into series ser (real) and ser+1 (imaginary) of M, and its
		/// coherence into series coh.
		/// </summary>
		private void SetFRFSeries(IxmeLiaPlot M, int c, int ser, int coh)
		{
			double[][] y = { new double[FRF_SIZE], new double[FRF_SIZE], new double[FRF_SIZE] };
			for (int i=0; i<FRF_SIZE; i++)
			{
				y[0][i] = Data.ComplexG[c,2*i];
				y[1][i] = Data.ComplexG[c,2*i+1];
				y[2][i] = Data.Coherence[c,i];
			}
			M.SetSeriesData(ser,null,y[0],0.0,0.0,Data.FreqRes,1.0);
			M.SetSeriesData(ser+1,null,y[1],0.0,0.0,Data.FreqRes,1.0);
			M.SetSeriesData(coh,null,y[2],0.0,0.0,Data.FreqRes,1.0);
		}

		/// <summary>
		/// Opens the modal curve fit on the X direction. Its plot gets the artifact pairs 0..7
		/// (channels 0..3, coherence 12..18) and the direct pairs 24/25 (X, channel 0) and 26/27
		/// (Y, channel 1); the fitted modes stay in Modes.
		/// </summary>
		private void menuCurveFit_Click(object sender, EventArgs e)
		{
			DlgRcsaCurveFit dlg = new DlgRcsaCurveFit();
			dlg.Prefs = Prefs;
			dlg.Txf = this;
			dlg.Direction = 0;
			for (int c=0; c<4; c++) SetFRFSeries(dlg.ixmeLiaPlot1,c,2*c,12+2*c);
			SetFRFSeries(dlg.ixmeLiaPlot1,0,24,12);
			SetFRFSeries(dlg.ixmeLiaPlot1,1,26,14);
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// Opens the mode-shape view with the fitted direct modes at one measured point at the
		/// origin.
		/// </summary>
		private void menuModeShapes_Click(object sender, EventArgs e)
		{
			IxmeLiaViewModes v = new IxmeLiaViewModes();
			ModeShape[] mx = Modes.XModes == null ? new ModeShape[0] : Modes.XModes;
			ModeShape[] my = Modes.YModes == null ? new ModeShape[0] : Modes.YModes;
			v.SetArrays(mx.Length,my.Length,0,1);
			for (int i=0; i<mx.Length; i++)
			{
				v.FreqX[i] = mx[i].Frequency;
				v.KX[i,0] = mx[i].Stiffness;
				v.DX[i,0] = mx[i].Damping;
				// The flexibility at resonance, -1/(2 K Z), as ModalParams computes it.
				v.ImagX[i,0] = -1.0/(2.0*mx[i].Stiffness*mx[i].Damping);
			}
			for (int i=0; i<my.Length; i++)
			{
				v.FreqY[i] = my[i].Frequency;
				v.KY[i,0] = my[i].Stiffness;
				v.DY[i,0] = my[i].Damping;
				v.ImagY[i,0] = -1.0/(2.0*my[i].Stiffness*my[i].Damping);
			}
			v.SortArrays();
			v.MetricUnits = Prefs.MetricUnits;
			v.Show();
		}

		// PlotTitle is static, so the module's own is picked by its type.
		private string ModulePlotTitle(int PlotNumber, int Pane)
		{
			ModuleBase m = CutModule;
			if (m is ModuleBlade) return (ModuleBlade.PlotTitle(PlotNumber,Pane));
			if (m is ModuleThinWall) return (ModuleThinWall.PlotTitle(PlotNumber,Pane));
			return (ModuleBase.PlotTitle(PlotNumber,Pane));
		}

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
