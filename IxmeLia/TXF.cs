/*
 * Runs a two-channel impact test, with a hammer stimulus on input 0 and a response on input 1,
 * through three acquisition phases that share the form's state. Practice hits pick input ranges:
 * PracticeAcquire checks each record's peaks against ADCRANGE, may step to a larger range, stores
 * the ranges on the active channel and calls PracticeStart again. PracticeCancel stops the
 * hardware and copies those ranges to channels still set to 8. DCOffsetStart hands off to
 * practice, jumps to MeasureStart, or arms an untriggered capture (Sampling 2). MeasureStart arms
 * a triggered hit (Sampling 3), which MeasureAcquire trims, checks, decimates, calibrates and
 * stores as plot series 100+2*Hit and 101+2*Hit.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms; 
using System.Threading;

namespace IxmeLia
{
	/// <summary>
	/// Summary description for TXF.
	/// </summary>
	public partial class TXF : System.Windows.Forms.Form
	{

		/// <summary>
		/// Handles one completed practice record, which must hold exactly PRACTICESAMPLES points
		/// per channel; it ends by calling PracticeStart unless the length check fails.
		/// </summary>
		public void PracticeAcquire()
		{
			int i;

			double[] ADCChannel;
			NewDAQ.GetChannelData(0,out ADCChannel);

			double[] ADCChannel2;
			NewDAQ.GetChannelData(1,out ADCChannel2);

			// A record of any other length cancels the practice run through PracticeCancel instead
			// of being analysed.
			if (ADCChannel.Length != PRACTICESAMPLES || ADCChannel2.Length != PRACTICESAMPLES)
			{
				MessageBox.Show("Fatal Error During Practice Hits!","TXF Error",MessageBoxButtons.OK);
				PracticeCancel();
				return;
			}

			double min,max,min2,max2;

			// Start values of ±1000 are replaced by the first sample whenever that sample lies
			// inside this span.
			max = -1000.0;
			min = 1000.0;
			max2 = -1000.0;
			min2 = 1000.0;

			for (i=0; i<PRACTICESAMPLES; i++)
			{
				max = Math.Max(max,ADCChannel[i]);
				min = Math.Min(min,ADCChannel[i]);

				max2 = Math.Max(max2,ADCChannel2[i]);
				min2 = Math.Min(min2,ADCChannel2[i]);
			}

			// Working copies; the hit loops below read them at offset hit*PRACTICESAMPLES, and
			// with a single hit only offset 0 is used.
			double[] temp1 = new double[PRACTICESAMPLES*1];
			double[] temp2 = new double[PRACTICESAMPLES*1];

			for (i=0; i<PRACTICESAMPLES; i++)
			{
				temp1[i] = ADCChannel[i];
				temp2[i] = ADCChannel2[i];
			}

			// Bin spacing of the spectrum, used as the x step of series 40 and 41, while the time
			// traces 38 and 39 step by 1/SAMPFREQ.
			double FREQSTEP = SAMPFREQ / FFT_SIZE;
			double[] tdata = new double[FFT_SIZE];
			double[] fdata = new double[FRF_SIZE];
			for (i=0; i<FRF_SIZE; i++) fdata[i] = 0.0;

			for (int hit=0; hit<1; hit++)
			{
				// Each record is zero-padded to FFT_SIZE before msp.FFT, and only the first
				// FRF_SIZE transformed values are summed into fdata.
				for (i=0; i<PRACTICESAMPLES; i++) tdata[i] = temp1[i+hit*PRACTICESAMPLES];
				for (i=PRACTICESAMPLES; i<FFT_SIZE; i++) tdata[i] = 0.0;
				msp.FFT(tdata,0,1);
				for (i=0; i<FRF_SIZE; i++) fdata[i] += tdata[i];
			}

			MaxPlot1.SetSeriesData(40,null,fdata,0.0,0.0,FREQSTEP,1.0);

			// fdata is cleared again so the response spectrum does not include the stimulus sum.
			for (i=0; i<FRF_SIZE; i++) fdata[i] = 0.0;

			for (int hit=0; hit<1; hit++)
			{
				for (i=0; i<PRACTICESAMPLES; i++) tdata[i] = temp2[i+hit*PRACTICESAMPLES];
				for (i=PRACTICESAMPLES; i<FFT_SIZE; i++) tdata[i] = 0.0;
				msp.FFT(tdata,0,1);
				for (i=0; i<FRF_SIZE; i++) fdata[i] += tdata[i];
			}

			MaxPlot1.SetSeriesData(41,null,fdata,0.0,0.0,FREQSTEP,1.0);

			tdata = null;
			fdata = null;

			MaxPlot1.SetSeriesData(38,null,temp1,0.0,0.0,1.0/SAMPFREQ,1.0);
			MaxPlot1.SetSeriesData(39,null,temp2,0.0,0.0,1.0/SAMPFREQ,1.0);

			if (MaxPlot1.rbTxfAutoTime.Checked) ShowNewMaxPlot(19); else ShowNewMaxPlot(20);

			int err1 = 0;
			int err2 = 0;

			MaxPlot1.G[0].TxfArrowWidth = PRACTICESAMPLES / SAMPFREQ;
			MaxPlot1.G[1].TxfArrowWidth = PRACTICESAMPLES / SAMPFREQ;

			// A peak within 0.5% of full scale on either side counts as clipped. GetLargerRange
			// proposes the next range; a nonzero return is reported as too hard (err1 1),
			// otherwise the next hit uses the larger range (err1 3).
			if (max>0.995*ADCRANGE[StimPracticeLevel] || min<-0.995*ADCRANGE[StimPracticeLevel])
			{
				if (NewDAQ.GetLargerRange(StimPracticeLevel,out StimPracticeLevel) != 0)
				{
					err1 = 1;
					MaxPlot1.lbTxfAutoHammer.Text = "Hammer: Too Hard";
					MaxPlot1.lbTxfAutoHammer.BackColor = Color.FromArgb(255,50,50);
					MaxPlot1.S[38].LineType = 11;
					MaxPlot1.RedrawAll(false);
					MessageBox.Show("The signal level from the Stimulus (hammer) channel is too large!\nCheck your sensor connections, or try using a less sensitive sensor.","TXF Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
				else
				{
					err1 = 3;
					MaxPlot1.lbTxfAutoHammer.Text = "Range Increased";
					MaxPlot1.lbTxfAutoHammer.BackColor = Color.FromArgb(255,50,50);
				}
			}
			else if (max<0.005*ADCRANGE[StimPracticeLevel]+NewDAQ.DCOffset[0])
			{
				err1 = 2;
				MaxPlot1.lbTxfAutoHammer.Text = "Hammer: Too Soft";
				MaxPlot1.lbTxfAutoHammer.BackColor = Color.FromArgb(255,50,50);
				MaxPlot1.S[38].LineType = 12;
				MaxPlot1.RedrawAll(false);
			}
			else
			{
				MaxPlot1.lbTxfAutoHammer.Text = "Hammer: Good";
				MaxPlot1.lbTxfAutoHammer.BackColor = Color.Transparent;
			}

			if (max2>0.995*ADCRANGE[RespPracticeLevel] || min2<-0.995*ADCRANGE[RespPracticeLevel])
			{
				if (NewDAQ.GetLargerRange(RespPracticeLevel,out RespPracticeLevel) != 0)
				{
					err2 = 1;
					MaxPlot1.lbTxfAutoAccel.Text = "Response: Too Large";
					MaxPlot1.lbTxfAutoAccel.BackColor = Color.FromArgb(255,50,50);
					MaxPlot1.S[39].LineType = 11;
					MaxPlot1.RedrawAll(false);
					MessageBox.Show("The signal level from the Response (accelerometer) channel is too large!\nCheck your sensor connections, or try using a less sensitive sensor.","TXF Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
				else
				{
					err2 = 3;
					MaxPlot1.lbTxfAutoAccel.Text = "Range Increased";
					MaxPlot1.lbTxfAutoAccel.BackColor = Color.FromArgb(255,50,50);
				}
			}
			else if (max2<0.005*ADCRANGE[RespPracticeLevel] && min2>-0.005*ADCRANGE[RespPracticeLevel])
			{
				err2 = 2;
				MaxPlot1.lbTxfAutoAccel.Text = "Response: Too Small";
				MaxPlot1.lbTxfAutoAccel.BackColor = Color.FromArgb(255,50,50);
				MaxPlot1.S[39].LineType = 12;
				MaxPlot1.RedrawAll(false);
			}
			else
			{
				MaxPlot1.lbTxfAutoAccel.Text = "Response: Good";
				MaxPlot1.lbTxfAutoAccel.BackColor = Color.Transparent;
			}

			// The ranges the checks settled on, including a just-increased one, are stored on the
			// active channel and replace any 8 there.
			Ch[P.ActiveChannel].StimRange = StimPracticeLevel;
			Ch[P.ActiveChannel].RespRange = RespPracticeLevel;

			PracticeHit++;

			// Only a hit with no error on either channel extends the streak. Any error, including
			// a range increase, resets it to zero.
			if (err1 == 0 && err2 == 0)
			{
				GoodHits++;
				// Sound failures are swallowed, so a missing wav file does not stop the practice
				// loop.
				try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\GoodHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); } catch {};
			}
			else
			{
				GoodHits = 0;
				try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\BadHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); } catch {};
			}
			MaxPlot1.lbTxfAutoHits.Text = "Good Hits: " + GoodHits;
			
			PracticeStart();
		}


		/// <summary>
		/// Stops acquisition and sets Sampling to 0. When PracticeToMeasure is 0, the active
		/// channel's ranges are copied to every other channel whose stimulus or response range
		/// still holds 8. That is the value MeasureStart refuses and DCOffsetStart routes to
		/// practice.
		/// </summary>
		public void PracticeCancel()
		{
			int i;

			Sampling = 0;
			NewDAQ.StopNow();

			if (PracticeToMeasure == 0)
			{
				for (i=0; i<6; i++)
				{
					if (i != P.ActiveChannel && Ch[i].StimRange == 8) Ch[i].StimRange = Ch[P.ActiveChannel].StimRange;
					if (i != P.ActiveChannel && Ch[i].RespRange == 8) Ch[i].RespRange = Ch[P.ActiveChannel].RespRange;
				}
			}

			MaxPlotTabUpdate("TXF");
			ShowNewMaxPlot(P.ActiveChannel);
		}


		/// <summary>
		/// Clamps ActiveChannel to 0..5, then steps forward with wraparound until it reaches a
		/// channel whose Enable is 1; setting loop to 1000 ends the search. Six steps return to the
		/// start, so with no channel enabled the index is unchanged. For example, starting at 4
		/// with only channel 1 enabled gives 4, 5, 0, 1.
		/// </summary>
		public void VerifyActiveChannel()
		{
			if (P.ActiveChannel < 0) P.ActiveChannel = 0;
			if (P.ActiveChannel > 5) P.ActiveChannel = 5;

			for (int loop=0; loop<6; loop++)
			{
				if (Ch[P.ActiveChannel].Enable == 1)
				{
					loop = 1000;
				}
				else
				{
					P.ActiveChannel++;

					if (P.ActiveChannel > 5)
					{
						P.ActiveChannel = 0;
					}
				}
			}
		}


		/// <summary>
		/// Returns without acquiring when the user declines to risk unsaved data or when the
		/// hardware is not connected. A successful connect here still returns, so the user must
		/// start again.
		/// </summary>
		public void DCOffsetStart()
		{
			if (ModifiedData == 1)
			{
				if (MessageBox.Show("You have not saved your file since you last measured.  This measurement may overwrite your previous measurement.  Do you want to proceed?","Possible Data Loss",MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
			}

			if (NewDAQ.IsConnected == false)
			{
				if (Prefs.DaqType == 0)
				{
					MessageBox.Show("You have not selected any data acquisition hardware.  Use the 'Preferences' menu to select a hardware device.","Unable to Calibrate!",MessageBoxButtons.OK);
				}
				else if (MessageBox.Show("Do you want to connect now?","Not connected to data acquisition hardware.",MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					ChangeDAC(Prefs.DaqType);
					Thread.Sleep(1000);
				
					string s;
					if (NewDAQ.Connect(Prefs.DaqName, out s) != 0)
					{
						MessageBox.Show(s,"Unable to Connect to Data Acquisition Device");
					}
				}
				
				return;
			}
	
			// The flags are set before any setup, so even a failed setup below leaves the file
			// marked unsaved.
			Modified = 1;
			ModifiedData = 1;

			VerifyActiveChannel();

			// Module types 3, 6 and 7 skip both the offset capture and the practice check. Hit is
			// reset and MeasureStart runs at once, and MeasureStart itself rejects a range of 8.
			if (NewDAQ.ModuleType == 3 || NewDAQ.ModuleType == 6 || NewDAQ.ModuleType == 7)
			{
				Hit = 0;
				MeasureStart();
				return;
			}

			// A range of 8 on either input means practice is required; BlueSwarfSave runs before
			// the practice menu handler.
			if (Ch[P.ActiveChannel].StimRange == 8 || Ch[P.ActiveChannel].RespRange == 8)
			{
				MessageBox.Show("Press OK to start the Practice procedure.","This measurement has been configured to use the Practice procedure.",MessageBoxButtons.OK);
				BlueSwarfSave();
				menuPractice_Click(null,null);
				return;
			}

			// The serial number is read once and cached. A failure leaves SN at 0, so the next
			// call retries.
			if (SN == 0)
			{
				try { SN = NewDAQ.GetSerialNumber(); }
				catch {};
			}

			// Sets up an untriggered, single-shot capture of DCOFFTIME*SAMPFREQ samples on all
			// four inputs at range 0; module type 2 uses range 1 and half the rate.
			NewDAQ.Frequency = 100000.0;
			NewDAQ.Samples = (uint)(DCOFFTIME * SAMPFREQ);
			NewDAQ.Looping = 0;
			NewDAQ.TrigUsed = 0;

			for (int i=0; i<4; i++) NewDAQ.ChanRange[i] = 0;
			if (NewDAQ.ModuleType == 2)
			{
				for (int i=0; i<4; i++) NewDAQ.ChanRange[i] = 1;
				NewDAQ.Frequency = 50000.0;
			}

			// Setup runs in the order DaqSetup, ConfigureSimModule, Setup, Start. Any nonzero
			// status returns quietly with Sampling unchanged.
			DaqSetup();

			if (NewDAQ.ConfigureSimModule(true,true) != 0)
			{
				return;
			}

			if (NewDAQ.Setup() != 0)
			{
				return;
			}

			if (NewDAQ.Start() != 0)
			{
				return;
			}

			{
				// Sampling 2 marks the offset capture as running.
				Sampling = 2;
			}
		}


		/// <summary>
		/// Arms one triggered hit. The sizes here must match MeasureAcquire, which recomputes them
		/// and drops any record whose length differs from datapoints.
		/// </summary>
		public void MeasureStart()
		{
			if (Sampling > 0)
			{
				MessageBox.Show("Sampling already in progress.","Unable to start Measurement!",MessageBoxButtons.OK);
				return;
			}

			if (Ch[P.ActiveChannel].StimRange == 8 || Ch[P.ActiveChannel].RespRange == 8)
			{
				MessageBox.Show("Must run Practice test first","TXF Error",MessageBoxButtons.OK);
				return;
			}

			NeedToCalcLobes = true;
			NeedToCalcBoeing = true;
			NeedToCalcRC = true;

			// Samples per hit at the hardware rate: the requested SignalAcq time, capped at
			// DECFACTOR*FFT_SIZE and never below 2*FFT_SIZE. With FFT_SIZE 1024, a factor of 4 and
			// 6000 requested samples: min(4096, 6000) = 4096, then max(2048, 4096) = 4096.
			int hw_samples = Math.Max(2*FFT_SIZE,Math.Min(DECFACTOR[P.Bandwidth]*FFT_SIZE,(int)(Ch[P.ActiveChannel].SignalAcq*SAMPFREQ+0.5)));
			int i,j;

			// The capture carries a lead of DCOFFTIME*SAMPFREQ samples ahead of the signal, and
			// MeasureAcquire averages that lead as the DC offset.
			int datapoints = hw_samples+(int)(DCOFFTIME*SAMPFREQ);
			int sig_pnt_idx = hw_samples - (int)(Ch[P.ActiveChannel].PreTrigTime*SAMPFREQ+0.5);

			// Rate and bin spacing after decimation by the bandwidth's DECFACTOR.
			double sampfreq = SAMPFREQ / DECFACTOR[P.Bandwidth];
			double freqstep = sampfreq / FFT_SIZE;

			// On the first hit of a series, the view is reset and stored results are cleared. If
			// the bin spacing is unchanged, only the active channel's ComplexG (2*FRF_SIZE values)
			// and Coherence are cleared; otherwise all six channels are, since their results were
			// at another resolution.
			if (Hit == 0)
			{
				Domain = 0;

				MaxPlotTabUpdate("Measure");
				
				MaxPlot1.ckTxfShowAll.Checked = true;

				MaxPlot1.rbTxfTimeDomain.Checked = true;
				MaxPlot1.rbTxfFreqSpectrum.Checked = false;
				MaxPlot1.rbTxfAutoSpectrum.Checked = false;
				MaxPlot1.rbTxfFreqResp.Checked = false;
				MaxPlot1.rbTxfCoherence.Checked = false;

				ShowNewMaxPlot(22);
				MaxPlot1.lbTxfHits.Text = "Hits: " + Hit;

				if (Data.FreqRes == freqstep)
				{
					for (i=0; i<2*FRF_SIZE; i++) Data.ComplexG[P.ActiveChannel,i] = 0.0f;
					for (i=0; i<FRF_SIZE; i++) Data.Coherence[P.ActiveChannel,i] = 0.0f;
				}
				else
				{
					for (j=0; j<6; j++)
					{
						for (i=0; i<2*FRF_SIZE; i++) Data.ComplexG[j,i] = 0.0f;
						for (i=0; i<FRF_SIZE; i++) Data.Coherence[j,i] = 0.0f;
					}
				}

				Data.FreqRes = sampfreq / FFT_SIZE;
			}

			// Title and channel label depend on machine type. Face milling (8) takes its label
			// from CutModule, and an ActiveChannel outside 0..5 leaves the label as it was.
			switch (P.MachineType)
			{
				case 1:
					MaxPlot1.lbTxfTitle.Text = "TXF - Turning";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X Tool Direct"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y Tool Direct"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "Z Tool Direct"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Z Work Direct"; break;
					}
					break;

				case 2:
					MaxPlot1.lbTxfTitle.Text = "TXF - Boring";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X Tool Direct"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y Tool Direct"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "Z Tool Direct"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Z Work Direct"; break;
					}
					break;

				case 3:
					MaxPlot1.lbTxfTitle.Text = "FENLEVEL MillMax™ 2-Point";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X Artifact"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y Artifact"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "X Cross"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "Y Cross"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
					}
					break;

				case 4:
					MaxPlot1.lbTxfTitle.Text = "TXF - Small Tool";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X Holder"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y Holder"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "X Cross"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Y Cross"; break;
					}
					break;

				case 5:
					MaxPlot1.lbTxfTitle.Text = "TXF - Helical";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X Tool Direct"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y Tool Direct"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "X Cross"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Y Cross"; break;
					}
					break;

				case 6:
					MaxPlot1.lbTxfTitle.Text = "TXF - Plunge Milling";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X Tool Direct"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y Tool Direct"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "Z Tool Direct"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Z Work Direct"; break;
					}
					break;

				case 10:
					MaxPlot1.lbTxfTitle.Text = "TXF - Blade Milling";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X' Tool Direct"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y' Tool Direct"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "Z' Tool Direct"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Z Work Direct"; break;
					}
					break;

				case 8:
					MaxPlot1.lbTxfTitle.Text = "TXF - Face Milling";
					MaxPlot1.lbTxfLabel.Text = CutModule.ShortSeriesName(P.ActiveChannel);
					break;

				default:
					MaxPlot1.lbTxfTitle.Text = "FENLEVEL MillMax™";
					switch (P.ActiveChannel)
					{
						case 0: MaxPlot1.lbTxfLabel.Text = "X Tool Direct"; break;
						case 1: MaxPlot1.lbTxfLabel.Text = "Y Tool Direct"; break;
						case 2: MaxPlot1.lbTxfLabel.Text = "X Work Direct"; break;
						case 3: MaxPlot1.lbTxfLabel.Text = "Y Work Direct"; break;
						case 4: MaxPlot1.lbTxfLabel.Text = "X Cross"; break;
						case 5: MaxPlot1.lbTxfLabel.Text = "Y Cross"; break;
					}
					break;
			}

			// Trigger is scaled by 0.001 and clamped to ±5; for example, 7500 gives 7.5, which is
			// limited to 5.0.
			double stimoffset = Ch[P.ActiveChannel].Trigger*0.001;
			if (stimoffset > 5.0) stimoffset = 5.0;
			if (stimoffset < -5.0) stimoffset = -5.0;

			NewDAQ.Frequency = (int)SAMPFREQ;
			NewDAQ.Samples = (uint)datapoints;
			NewDAQ.Looping = 0;
			// The trigger is input 0 (stimulus) at its range; with AACalibrate the response input
			// triggers instead.
			NewDAQ.TrigUsed = 1;
			NewDAQ.TrigSource = 0;
			NewDAQ.TrigRange = Ch[P.ActiveChannel].StimRange;
			if (AACalibrate)
			{
				NewDAQ.TrigSource = 1;
				NewDAQ.TrigRange = Ch[P.ActiveChannel].RespRange;
			}
			// This equals datapoints - sig_pnt_idx = DC lead + PreTrigTime samples, so the lead
			// and the pre-trigger span both come before the trigger point. At least 10 samples are
			// kept.
			NewDAQ.TrigPreSamples = datapoints - sig_pnt_idx;
			NewDAQ.TrigLevel = stimoffset;

			if (NewDAQ.TrigPreSamples < 10) NewDAQ.TrigPreSamples = 10;

			NewDAQ.ChanRange[0] = Ch[P.ActiveChannel].StimRange;
			NewDAQ.ChanRange[1] = Ch[P.ActiveChannel].RespRange;
			for (i=2; i<4; i++) NewDAQ.ChanRange[i] = NewDAQ.GetLargestRange();

			// For module type 6, only the first hit arms the hardware; later hits leave the device
			// and Sampling as they are.
			if (!(NewDAQ.ModuleType == 6 && Hit > 0))
			{
				DaqSetup();

				if (NewDAQ.ConfigureSimModule(true,true) != 0)
				{
					return;
				}

				if (NewDAQ.Setup() != 0)
				{
					return;
				}

				if (NewDAQ.Start() != 0)
				{
					return;
				}

				{
					// Sampling 3 marks a hit as running; MeasureStart refuses to start again while
					// Sampling is nonzero.
					Sampling = 3;
				}
			}
		}


		/// <summary>
		/// Turns one triggered record into plot series. raw_samples is hw_samples divided by
		/// DECFACTOR, rounded up; for example, 4100/4 gives 1025.
		/// </summary>
		public void MeasureAcquire()
		{
			int i,j;
			double[][] ADCChannel = new double[2][];
			double max;

			int hw_samples,raw_samples,datapoints;

			hw_samples = Math.Max(2*FFT_SIZE,Math.Min(DECFACTOR[P.Bandwidth]*FFT_SIZE,(int)(Ch[P.ActiveChannel].SignalAcq*SAMPFREQ+0.5)));
			raw_samples = (hw_samples+DECFACTOR[P.Bandwidth]-1) / DECFACTOR[P.Bandwidth];
			datapoints = hw_samples+(int)(DCOFFTIME*SAMPFREQ);

			NewDAQ.GetChannelData(0,out ADCChannel[0]);
			NewDAQ.GetChannelData(1,out ADCChannel[1]);

			int warning = 0;
			int[] over = new int[2];
			int[] under = new int[2];

			// For module type 6, input 0 is overwritten over SaveStimFreq.Length points with the
			// inverse transform of Data.SaveStimFreq.
			if (NewDAQ.ModuleType == 6)
			{
				double[] stimfft = new double[Data.SaveStimFreq.Length];
				for (i=0; i<Data.SaveStimFreq.Length; i++) stimfft[i+0] = Data.SaveStimFreq[i];

				msp.IFFT(stimfft,2);

				for (i=0; i<Data.SaveStimFreq.Length; i++) ADCChannel[0][i] = stimfft[i];
			}

			// A record of the wrong length is dropped with no message and with Hit unchanged.
			if (ADCChannel[0].Length != datapoints || ADCChannel[1].Length != datapoints)
			{
				return;
			}

			// The checks, offset removal, decimation and hit replacement apply only to module
			// types other than 6. For type 6 the flags stay 0 and the data goes straight to
			// calibration.
			if (NewDAQ.ModuleType != 6)
			{

			// Only the positive peak is tested, and the enable flags come from Ch[0] whichever
			// channel is active. Stimulus underload is a peak at or below 0.0015*Trigger, response
			// underload a peak at or below 0.02, and overload a peak at 99.5% of the range or
			// more.
			for (j=0; j<2; j++)
			{
				max = -1.0e10;
				for (i=0; i<datapoints; i++)
				{
					max = Math.Max(max,ADCChannel[j][i]);
				}

				if (j == 0 && max <= 0.0015*Ch[P.ActiveChannel].Trigger && Ch[0].StimUnder != 0)
				{
					under[j] = 1;
				}

				if (j == 1 && max <= 0.02 && Ch[0].RespUnder != 0)
				{
					under[j] = 1;
				}

				if (j == 0 && max >= 0.995*ADCRANGE[Ch[P.ActiveChannel].StimRange] && Ch[0].StimOver != 0)
				{
					over[j] = 1;
				}

				if (j == 1 && max >= 0.995*ADCRANGE[Ch[P.ActiveChannel].RespRange] && Ch[0].RespOver != 0)
				{
					over[j] = 1;
				}
			}

			// The mean of the lead samples is subtracted while the signal is shifted down by the
			// lead, so index 0 becomes the first sample after it; the freed tail is zeroed.
			for (j=0; j<2; j++)
			{
				double val = 0.0;
				for (i=0; i<DCOFFTIME*SAMPFREQ; i++)
				{
					val += ADCChannel[j][i];
				}
				val /= DCOFFTIME*SAMPFREQ;

				for (i=0; i<hw_samples; i++)
				{
					ADCChannel[j][i] = ADCChannel[j][i+(int)(DCOFFTIME*SAMPFREQ)] - val;
				}

				for (i=hw_samples; i<datapoints; i++)
				{
					ADCChannel[j][i] = 0.0;
				}
			}

			// stimmax is the largest stimulus sample before StimStart+StimDur (clamped to
			// 0..hw_samples), and any later sample above 1% of it sets warning. With stimmax 2.0,
			// a later sample of 0.03 exceeds 0.02 and flags a second impact.
			if (Ch[0].StimDouble == 1)
			{
				int nostim_time = (int)((Ch[P.ActiveChannel].StimStart+Ch[P.ActiveChannel].StimDur)*SAMPFREQ);
				if (nostim_time < 0) nostim_time = 0;
				if (nostim_time >= hw_samples) nostim_time = hw_samples;

				double stimmax = ADCChannel[0][0];
				for (i=0; i<nostim_time; i++) stimmax = Math.Max(stimmax,ADCChannel[0][i]);

				warning = 0;
				for (i=nostim_time; i<hw_samples; i++)
				{
					if (ADCChannel[0][i] > stimmax*0.01) warning = 1;
				}
			}
			else
			{
				warning = 0;
			}

			// Plays one sound per hit, in order of priority: overload, underload, double hit,
			// good.
			if (over[0] > 0 || over[1] > 0)
			{
				try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\Overload.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); } catch {};
			}
			else if (under[0] > 0 || under[1] > 0)
			{
				try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\Underload.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); } catch {};
			}
			else if (warning > 0)
			{
				try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\DoubleHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); } catch {};
			}
			else
			{
				try { PlaySound(Path.GetDirectoryName(Application.ExecutablePath) + "\\GoodHit.wav", IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME); } catch {};
			}

			// Only a clean hit is decimated; a rejected one is zeroed over hw_samples, so its
			// trace is flat.
			if (warning == 0 && under[0] == 0 && over[0] == 0 && under[1] == 0 && over[1] == 0)
			{
				for (i=0; i<2; i++)
				{
					if (i == 0) ProgressDlg.Text = "Processing Stimulus Data";
					if (i == 1) ProgressDlg.Text = "Processing Response Data";

					msp.Decimate(ADCChannel[i],hw_samples,DECFACTOR[P.Bandwidth],2,ProgressDlg.progressBar1);
				}
			}
			else
			{
				for (i=0; i<2; i++)
				{
					for (int datapoint=0; datapoint<hw_samples; datapoint++)
					{
						ADCChannel[i][datapoint] = 0.0;
					}
				}
			}
			
			// Series 100+2*Hit and 101+2*Hit hold hit number Hit, so these indices are the
			// previous hit. If either has LineType above 9, Hit steps back and this record
			// overwrites it. With Hit 3, a flag on series 104 or 105 makes this hit write to 104
			// and 105.
			if (Hit > 0)
			{
				if (MaxPlot1.S[100+2*Hit-2].LineType > 9 || MaxPlot1.S[101+2*Hit-2].LineType > 9)
				{
					Hit--;
				}
			}
			}

			// Converts to engineering units using each sensor's CalFactor plus BaseOffset over the
			// first hw_samples points.
			for (i=0; i<hw_samples; i++)
			{
				ADCChannel[0][i] = ADCChannel[0][i]*Ch[P.ActiveChannel].StimSensor.CalFactor + Ch[P.ActiveChannel].StimSensor.BaseOffset();
				ADCChannel[1][i] = ADCChannel[1][i]*Ch[P.ActiveChannel].RespSensor.CalFactor + Ch[P.ActiveChannel].RespSensor.BaseOffset();
			}

			// Later tests win, so a stimulus flagged both over and under gets 11; the response
			// series has no double-hit colour.
			int color=0;
			if (warning > 0) color = 13;
			if (under[0] > 0) color = 12;
			if (over[0] > 0) color = 11;

			MaxPlot1.SetSeriesName(100+Hit*2,"Impact Meas. #" + Hit.ToString());
			MaxPlot1.SetSeriesLook(100+Hit*2,color,Color.Blue,1,Color.Black);
			// The x step DECFACTOR/SAMPFREQ is the decimated sample period, and only raw_samples
			// points are plotted.
			MaxPlot1.SetSeriesData(100+Hit*2,null,ADCChannel[0],Hit,0,DECFACTOR[P.Bandwidth]/SAMPFREQ,1.0,raw_samples);

			color = 0;
			if (under[1] > 0) color = 12;
			if (over[1] > 0) color = 11;

			MaxPlot1.SetSeriesName(101+Hit*2,"Response Meas. #" + Hit.ToString());
			MaxPlot1.SetSeriesLook(101+Hit*2,color,Color.Red,1,Color.Black);
			MaxPlot1.SetSeriesData(101+Hit*2,null,ADCChannel[1],Hit,0,DECFACTOR[P.Bandwidth]/SAMPFREQ,1.0,raw_samples);
			// Hit advances only after both series are stored, so it counts the stored hits.
			++Hit;
			MaxPlot1.lbTxfHits.Text = "Hits: " + Hit;
		}

	}
}
