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
			MaxPlot1.lbTxfAutoHits.Text = "Good Hits: " + GoodHits;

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

		/// <summary>
		/// Ends practice; practice started on the way to a measurement goes on to it.
		/// </summary>
		private void bnTxfAutoOK_Click(object sender, EventArgs e)
		{
			PracticeCancel();
			if (PracticeToMeasure == 1) DCOffsetStart();
		}

		/// <summary>
		/// Starts practice over at the most sensitive ranges, still on the way to a measurement
		/// when it was started on one.
		/// </summary>
		private void bnTxfPractice_Click(object sender, EventArgs e)
		{
			menuPractice_Click(PracticeToMeasure == 1 ? null : sender, e);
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
		/// Marks the last hit rejected, as a click on it does, so that the FRF leaves it out.
		/// </summary>
		private void bnTxfReject_Click(object sender, EventArgs e)
		{
			if (Hit == 0) return;
			MaxPlot1.S[98+2*Hit].LineType = MaxPlot1.S[99+2*Hit].LineType = (int)LineTypes.DashedLine;
			ShowNewMaxPlot(22);
		}

		/// <summary>
		/// The Measure tab's views: Domain 0 time records, 1 spectra, 2 auto spectra, 3 FRF,
		/// 4 coherence.
		/// </summary>
		private void rbTxfDomain_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton[] rb = { MaxPlot1.rbTxfTimeDomain, MaxPlot1.rbTxfFreqSpectrum, MaxPlot1.rbTxfAutoSpectrum, MaxPlot1.rbTxfFreqResp, MaxPlot1.rbTxfCoherence };
			if (!((RadioButton)sender).Checked) return;
			Domain = Array.IndexOf(rb,sender);
			ShowNewMaxPlot(22);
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
				// The Measure tab serves hits 0 to 49 (series 100 to 199): no more are armed.
				if (Hit < 50) MeasureStart();
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Ends a measurement. With OK the good hits become the active channel's FRF and coherence.
		/// </summary>
		public void MeasureStop(bool ok)
		{
			int c = P.ActiveChannel;

			Sampling = 0;
			NewDAQ.StopNow();

			if (ok)
			{
				double[][] y = HitsFRF();
				for (int i=0; i<FRF_SIZE; i++)
				{
					Data.ComplexG[c,2*i] = (float)y[0][i];
					Data.ComplexG[c,2*i+1] = (float)y[1][i];
					Data.Coherence[c,i] = (float)y[2][i];
				}
			}

			MaxPlotTabUpdate("TXF");
			ShowNewMaxPlot(c);
		}

		/// <summary>
		/// The good hits so far (series 100+2k and 101+2k of k &lt; Hit, neither marked bad nor
		/// rejected) as an FRF, the H1 estimate (average of X·conj(F) over average of |F|²): y[0]
		/// real, y[1] imaginary, y[2] the coherence; all zero while there is no good hit.
		/// </summary>
		private double[][] HitsFRF()
		{
			int i, k, n = 0;
			double[][] y = { new double[FRF_SIZE], new double[FRF_SIZE], new double[FRF_SIZE] };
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
				y[0][i] = sr[i] / sff[i];
				y[1][i] = si[i] / sff[i];
				y[2][i] = (sr[i]*sr[i] + si[i]*si[i]) / (sff[i]*sxx[i]);
			}
			return (y);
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
		/// unless ckTxfShowAll) in the view Domain chooses, 0 to 5 that channel's FRF from Data
		/// (real 2c and imaginary 2c+1 above, coherence 12+2c below).
		/// </summary>
		public void ShowNewMaxPlot(int PlotNumber)
		{
			int i, k;
			IxmeLiaPlot M = MaxPlot1;
			// The coherence of the hits (Domain 4) has one pane.
			M.SetGraphCount((PlotNumber == 22 && Domain == 4) ? 1 : 2);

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
			else if (PlotNumber == 22 && Domain < 3)
			{
				string[] view = { "", " Spectrum", " Auto Spectrum" };
				for (k=(M.ckTxfShowAll.Checked ? 0 : Math.Max(0,Hit-1)); k<Hit; k++)
				{
					for (i=0; i<2; i++)
					{
						int s = 100+2*k+i;
						if (Domain > 0)
						{
							// The hit's spectrum (FFT form 1, as practice's) or auto spectrum (its
							// square) goes to series s+100, drawn as the hit is.
							MaxPlotSeries h = M.S[s];
							double[] f = new double[FFT_SIZE];
							Array.Copy(h.YData,f,Math.Min(FFT_SIZE,h.YData.Length));
							msp.FFT(f,0,1);
							for (int j=0; j<FRF_SIZE && Domain == 2; j++) f[j] *= f[j];
							s += 100;
							M.SetSeriesName(s,h.Name);
							M.SetSeriesLook(s,h.LineType,h.LineColor,h.LineThickness,h.FillColor);
							M.SetSeriesData(s,null,f,0.0,0.0,Data.FreqRes,1.0,FRF_SIZE);
						}
						M.GraphAddSeries(i,s,true,0);
					}
				}
				M.G[0].Title = "Stimulus" + view[Domain];
				M.G[1].Title = "Response" + view[Domain];
				M.G[0].XTitle = M.G[1].XTitle = (Domain == 0) ? "Time (s)" : "Frequency (Hz)";
			}
			else if (PlotNumber >= 0 && PlotNumber < 6 || PlotNumber == 22)
			{
				// 22 (Domain 3 or 4): the FRF of the good hits so far in the active channel's
				// series, real above and imaginary below, or its coherence alone.
				int c = (PlotNumber == 22) ? P.ActiveChannel : PlotNumber;
				int[] pane = (PlotNumber < 6) ? new int[] { 0, 0, 1 } : (Domain == 3) ? new int[] { 0, 1, -1 } : new int[] { -1, -1, 0 };
				if (PlotNumber == 22) SetFRFSeries(M,HitsFRF(),2*c,12+2*c); else SetFRFSeries(M,c,2*c,12+2*c);
				int[] ser = { 2*c, 2*c+1, 12+2*c };
				string[] name = { "Real", "Imag", "Coherence" };
				Color[] col = { Color.Blue, Color.Red, Color.Green };
				for (i=0; i<3; i++)
				{
					M.SetSeriesName(ser[i],name[i]);
					M.SetSeriesLook(ser[i],0,col[i],1,Color.Black);
					if (pane[i] >= 0) M.GraphAddSeries(pane[i],ser[i],true,0);
				}
				if (PlotNumber < 6)
				{
					M.G[0].Title = ModulePlotTitle(c,0);
					M.G[1].Title = ModulePlotTitle(6+c,1);
				}
				else
				{
					// The module's own panes: 1 real and 2 imaginary of plot c, 1 coherence of 6+c.
					for (i=0; i<M.G.Length; i++) M.G[i].Title = ModulePlotTitle((Domain == 3) ? c : 6+c,i+1);
				}
				for (i=0; i<M.G.Length; i++) M.G[i].XTitle = "Frequency (Hz)";
			}

			for (i=0; i<M.G.Length; i++)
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
			SetFRFSeries(M,y,ser,coh);
		}

		/// <summary>
		/// Puts an FRF y (real, imaginary, coherence) into series ser, ser+1 and coh of M.
		/// </summary>
		private void SetFRFSeries(IxmeLiaPlot M, double[][] y, int ser, int coh)
		{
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
