/*
 * Computes a cutting-force coefficient, builds a combined relative frequency response from
 * measured tool and workpiece series, and maps series and plot indices to display text. CalcRelFRF
 * reads a flat Series array laid out as DataSeries names it, starting at SOffset: real and
 * imaginary pairs for tool X, tool Y, workpiece feed and workpiece perpendicular. It overwrites
 * the Real and Imag series passed to it, so any earlier data in them is lost on each call. The
 * naming methods are pure lookups. DataSeries hands indices it does not know to ModuleBase, while
 * the other two return error text.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The class has no fields, so each method depends only on its arguments. ShortSeriesName is
	/// the one instance member and overrides ModuleBase.
	/// </summary>
	public class ModuleThinWall : IxmeLia.ModuleBase
	{
		/// <summary>
		/// The profile branch gives -Kpd/(Flutes*OTF*Ks); for example Kpd=2, Flutes=4, OTF=0.5,
		/// Ks=1 gives -1. Any other cut type also multiplies by CutDiameter/WidthOfCut, so
		/// CutDiameter=10 and WidthOfCut=5 give -20/10 = -2. In double arithmetic a zero
		/// denominator yields infinity or NaN rather than an exception.
		/// </summary>
		public static double ForceModel(double Ks, double Kpd, double OTF, ToolParams Tool, CutParams Cut)
		{
			double Ret;

			// Only CutModel.Profile skips the CutDiameter and WidthOfCut terms; every other
			// CutType takes the second formula.
			if(Cut.CutType == CutModel.Profile) Ret = -(Kpd)/(Tool.Flutes*OTF*Ks);
			else Ret = -(Kpd*Tool.CutDiameter)/(Tool.Flutes*OTF*Cut.WidthOfCut*Ks);

			return(Ret);
		}

		// Calculates Relative Frequency Response and Sets the Frequency Response Series Values
		public static bool CalcRelFRF(int Num,
										TxfParams TxfP,
										TxfChannel[] Channel, 
										CutParams CP,
										StabilityParams SP,
										double FreqRes,
										MaxPlotSeries[] Series,
										int SOffset,
										MaxPlotSeries Real,
										MaxPlotSeries Imag,
										int FRF_SIZE)
		{
			int i, j, k;
			// Nothing in the method assigns Ret again, so every call returns false.
			bool Ret = false;

			// Both output series get fresh zero-filled arrays before the three contributions are
			// added with +=, so earlier values never carry over. If Num is outside 0..1, they stay
			// all zero.
			Real.XData	= null;
			Real.YData	= new double[FRF_SIZE];
			Real.XOffset	= 0;
			Real.YOffset	= 0;
			// XScale is the width of one bin, so bin i is drawn at i*FreqRes.
			Real.XScale	= FreqRes;

			Imag.XData	= null;
			Imag.YData	= new double[FRF_SIZE];
			Imag.XOffset = 0;
			Imag.YOffset	= 0;
			Imag.XScale	= FreqRes;

			// Num 1 turns the direction by 90 degrees. With CutDirection=30, Num 0 weights
			// workpiece feed by cos 30°=0.866 and perpendicular by sin 30°=0.5. Num 1 uses 120°,
			// giving -0.5 and 0.866.
			double Deg = CP.CutDirection;
			if(Num == 1) Deg += 90;
			Deg = Deg*Math.PI/180;

			// Num picks the tool axis: 0 reads tool series 0 and 1, and 1 reads series 2 and 3,
			// each offset by SOffset.
			if(Num >= 0 && Num <= 1)
			{
				// RelFRF is indexed by j/2, so entries 0 and 1 gate tool X and Y, and entries 2
				// and 3 gate the workpiece feed and perpendicular parts.
				j = Num*2;

				//Tool Direct X
				if(SP.RelFRF[j/2] > 0)
				{
					// The band is turned into bin indices. With FreqRes=2, FreqMin=5, FreqMax=20
					// and FRF_SIZE=16, k=ceil(2.5)=3 and L=min(10,15)=10. A negative FreqMin
					// clamps k to 0, and a large FreqMax clamps L to the last bin.
					k = (int)Math.Max(Math.Ceiling(SP.FreqMin[0]/FreqRes), 0);
					int L = (int)Math.Min(Math.Floor(SP.FreqMax[0]/FreqRes), FRF_SIZE-1);

					// If the band is inverted, k is lowered to L. The first loop then fills bins
					// 0..L-1 with bin L, the middle loop does nothing, and the output is flat.
					if(k > L) k = L;

					// Bins below the band repeat the value at bin k. In the example, bins 0-2 take
					// bin 3.
					for(i=0; i<k; i++) 
					{
						Real.YData[i] += Series[SOffset + j].YData[k];
						Imag.YData[i] += Series[SOffset + j + 1].YData[k];
					}

					// Inside the band each bin is copied directly. In the example this covers bins
					// 3-9. L itself is left to the next loop.
					for(i=k; i<L; i++) 
					{
						Real.YData[i] += Series[SOffset + j].YData[i];
						Imag.YData[i] += Series[SOffset + j + 1].YData[i];
					}

					// From L to the end, every bin repeats the value at bin L. In the example,
					// bins 10-15 take bin 10.
					for(i=L; i<FRF_SIZE; i++) 
					{
						Real.YData[i] += Series[SOffset + j].YData[L];
						Imag.YData[i] += Series[SOffset + j + 1].YData[L];
					}
				}

				//Workpiece Feed Direct
				j = 4;
				// The workpiece parts use the second band, FreqMin[1] and FreqMax[1], rather than
				// the tool band.
				if(SP.RelFRF[j/2] > 0)
				{
					k = (int)Math.Max(Math.Ceiling(SP.FreqMin[1]/FreqRes), 0);
					int L = (int)Math.Min(Math.Floor(SP.FreqMax[1]/FreqRes), FRF_SIZE-1);

					if(k > L) k = L;

					for(i=0; i<k; i++) 
					{
						// The feed-direction workpiece response is scaled by cos(Deg) before it is
						// added. At 90° this weight is about zero, so the feed series adds almost
						// nothing.
						Real.YData[i] += Series[SOffset + j].YData[k]*Math.Cos(Deg);
						Imag.YData[i] += Series[SOffset + j + 1].YData[k]*Math.Cos(Deg);
					}

					for(i=k; i<L; i++) 
					{
						Real.YData[i] += Series[SOffset + j].YData[i]*Math.Cos(Deg);
						Imag.YData[i] += Series[SOffset + j + 1].YData[i]*Math.Cos(Deg);
					}

					for(i=L; i<FRF_SIZE; i++) 
					{
						Real.YData[i] += Series[SOffset + j].YData[L]*Math.Cos(Deg);
						Imag.YData[i] += Series[SOffset + j + 1].YData[L]*Math.Cos(Deg);
					}
				}

				//Workpiece Perpindicular Direct
				j = 6;
				if(SP.RelFRF[j/2] > 0)
				{
					k = (int)Math.Max(Math.Ceiling(SP.FreqMin[1]/FreqRes), 0);
					// This uses the same band as the feed block, so both workpiece parts are
					// clipped and held at identical bins.
					int L = (int)Math.Min(Math.Floor((SP.FreqMax[1]/FreqRes)), FRF_SIZE-1);

					if(k > L) k = L;

					for(i=0; i<k; i++) 
					{
						// The perpendicular workpiece response is weighted by sin(Deg), the
						// counterpart to the feed block's cosine. Together they project the two
						// workpiece directions onto the chosen tool axis.
						Real.YData[i] += Series[SOffset + j].YData[k]*Math.Sin(Deg);
						Imag.YData[i] += Series[SOffset + j + 1].YData[k]*Math.Sin(Deg);
					}

					for(i=k; i<L; i++) 
					{
						Real.YData[i] += Series[SOffset + j].YData[i]*Math.Sin(Deg);
						Imag.YData[i] += Series[SOffset + j + 1].YData[i]*Math.Sin(Deg);
					}

					for(i=L; i<FRF_SIZE; i++) 
					{
						Real.YData[i] += Series[SOffset + j].YData[L]*Math.Sin(Deg);
						Imag.YData[i] += Series[SOffset + j + 1].YData[L]*Math.Sin(Deg);
					}
				}
			}

			return(Ret);
		}

		/// <summary>
		/// Indices 4 and 5 are placeholders. Any index outside 0-5 returns "Error" rather than
		/// throwing.
		/// </summary>
		public override string ShortSeriesName(int Series)
		{
			if(Series == 0) return("X Tool Direct");
			if(Series == 1) return("Y Tool Direct");
			if(Series == 2) return("Feed Work Direct");
			if(Series == 3) return("Perpendicular Work Direct");
			if(Series == 4) return("N/A");
			if(Series == 5) return("N/A");
			
			return("Error");
		}

		/// <summary>
		/// Indices pair real/imag (0-7) and coherence/flex (12-19) for the same four directions, 12
		/// apart. Index 5 is imag feed workpiece, and 17 is its flexibility. CalcRelFRF relies on
		/// the 0-7 order.
		/// </summary>
		public static string DataSeries(int Series)
		{
			if(Series == 0) return("Real X-Direction Tool FRF");
			if(Series == 1) return("Imag X-Direction Tool FRF");
			if(Series == 2) return("Real Y-Direction Tool FRF");
			if(Series == 3) return("Imag Y-Direction Tool FRF");
			if(Series == 4) return("Real Feed-Direction Workpiece FRF");
			if(Series == 5) return("Imag Feed-Direction Workpiece FRF");
			if(Series == 6) return("Real Perpindicular-Direction Workpiece FRF");
			if(Series == 7) return("Imag Perpindicular-Direction Workpiece FRF");
			if(Series == 8) return("N/A");
			if(Series == 9) return("N/A");
			if(Series == 10) return("N/A");
			if(Series == 11) return("N/A");
			if(Series == 12) return("Coh X-Direction Tool FRF");
			if(Series == 13) return("Flex X-Direction Tool FRF");
			if(Series == 14) return("Coh Y-Direction Tool FRF");
			if(Series == 15) return("Flex Y-Direction Tool FRF");
			if(Series == 16) return("Coh Feed-Direction Workpiece FRF");
			if(Series == 17) return("Flex Feed-Direction Workpiece FRF");
			if(Series == 18) return("Coh Perpindicular-Direction Workpiece FRF");
			if(Series == 19) return("Flex Perpindicular-Direction Workpiece FRF");
			if(Series == 20) return("N/A");
			if(Series == 21) return("N/A");
			if(Series == 22) return("N/A");
			// The else belongs only to the last test, but every earlier match returns. So every
			// index that is not 0-23, negative ones included, goes to ModuleBase.DataSeries.
			if(Series == 23) return("N/A");
			else return(ModuleBase.DataSeries(Series));	
		}

		/// <summary>
		/// The tests are independent rather than chained, and each PlotNumber/Pane pair appears
		/// once, so at most one assignment matches. Pane 0 is the combined title, and panes 1 and
		/// up name single traces.
		/// </summary>
		public static string PlotTitle(int PlotNumber, int Pane)
		{
			string Ret = "Error!";

			if(PlotNumber == 0  && Pane == 0) Ret = "Real/Imag Tool Direct - X Direction";
				if(PlotNumber == 0  && Pane == 1) Ret = "Real Tool Direct - X Direction";
			if(PlotNumber == 0  && Pane == 2) Ret = "Imag Tool Direct - X Direction";

			if(PlotNumber == 1  && Pane == 0) Ret = "Real/Imag Tool Direct - Y Direction";
			if(PlotNumber == 1  && Pane == 1) Ret = "Real Tool Direct - Y Direction";
			if(PlotNumber == 1  && Pane == 2) Ret = "Imag Tool Direct - Y Direction";

			if(PlotNumber == 2  && Pane == 0) Ret = "Real/Imag WorkPiece Direct - Feed Direction";
			if(PlotNumber == 2  && Pane == 1) Ret = "Real WorkPiece Direct - Feed Direction";
			if(PlotNumber == 2  && Pane == 2) Ret = "Imag WorkPiece Direct - Feed Direction";

			if(PlotNumber == 3  && Pane == 0) Ret = "Real/Imag WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 3  && Pane == 1) Ret = "Real WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 3  && Pane == 2) Ret = "Imag WorkPiece Direct - Perp. Direction";

			// Reserved plot numbers ignore Pane and return "N/A" for any pane.
			if(PlotNumber == 4) Ret = "N/A";	// Reserved
			if(PlotNumber == 5) Ret = "N/A";	// Reserved

			if(PlotNumber == 6  && Pane == 0) Ret = "Coherence/Flexibility Tool Direct - X Direction";
			if(PlotNumber == 6  && Pane == 1) Ret = "Coherence Tool Direct - X Direction";
			if(PlotNumber == 6  && Pane == 2) Ret = "Flexibility Tool Direct - X Direction";

			if(PlotNumber == 7  && Pane == 0) Ret = "Coherence/Flexibility Tool Direct - Y Direction";
			if(PlotNumber == 7  && Pane == 1) Ret = "Coherence Tool Direct - Y Direction";
			if(PlotNumber == 7  && Pane == 2) Ret = "Flexibility Tool Direct - Y Direction";

			if(PlotNumber == 8  && Pane == 0) Ret = "Coherence/Flexibility WorkPiece Direct - Feed Direction";
			if(PlotNumber == 8  && Pane == 1) Ret = "Coherence WorkPiece Direct - Feed Direction";
			if(PlotNumber == 8  && Pane == 2) Ret = "Flexibility WorkPiece Direct - Feed Direction";

			if(PlotNumber == 9  && Pane == 0) Ret = "Coherence/Flexibility WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 9  && Pane == 1) Ret = "Coherence WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 9  && Pane == 2) Ret = "Flexibility WorkPiece Direct - Perp. Direction";

			if(PlotNumber == 10) Ret = "N/A";	// Reserved
			if(PlotNumber == 11) Ret = "N/A";	// Reserved

			if(PlotNumber == 12  && Pane == 0) Ret = "Real/Imag Relative Frequency Response - Feed Direction";
			if(PlotNumber == 12  && Pane == 1) Ret = "Real Relative Frequency Response - Feed Direction";
			if(PlotNumber == 12  && Pane == 2) Ret = "Imag Relative Frequency Response - Feed Direction";

			if(PlotNumber == 13  && Pane == 0) Ret = "Real/Imag Relative Frequency Response - Perp. Direction";
			if(PlotNumber == 13  && Pane == 1) Ret = "Real Relative Frequency Response - Perp. Direction";
			if(PlotNumber == 13  && Pane == 2) Ret = "Imag Relative Frequency Response - Perp. Direction";

			if(PlotNumber == 14) Ret = "N/A";	// Reserved
			if(PlotNumber == 15) Ret = "N/A";	// Reserved

			
			// Plot numbers 16-30, 55-73 and above 79 have no entry and return "Error!", as does
			// any pane not listed for a plot.
			if(PlotNumber == 31  && Pane == 0) Ret = "Flex./Phase Tool Direct - X Direction";
			if(PlotNumber == 31  && Pane == 1) Ret = "Flexibility Tool Direct - X Direction";
			if(PlotNumber == 31  && Pane == 2) Ret = "Phase Tool Direct - X Direction";

			if(PlotNumber == 32  && Pane == 0) Ret = "Flex./Phase Tool Direct - Y Direction";
			if(PlotNumber == 32  && Pane == 1) Ret = "Flexibility Tool Direct - Y Direction";
			if(PlotNumber == 32  && Pane == 2) Ret = "Phase Tool Direct - Y Direction";

			if(PlotNumber == 33  && Pane == 0) Ret = "Flex./Phase WorkPiece Direct - Feed Direction";
			if(PlotNumber == 33  && Pane == 1) Ret = "Flexibility WorkPiece Direct - Feed Direction";
			if(PlotNumber == 33  && Pane == 2) Ret = "Phase WorkPiece Direct - Feed Direction";

			if(PlotNumber == 34  && Pane == 0) Ret = "Flex./Phase WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 34  && Pane == 1) Ret = "Flexibility WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 34  && Pane == 2) Ret = "Phase WorkPiece Direct - Perp. Direction";

			if(PlotNumber == 35) Ret = "N/A";	// Reserved
			if(PlotNumber == 36) Ret = "N/A";	// Reserved

			if(PlotNumber == 37  && Pane == 0) Ret = "Stiffness/Phase Tool Direct - X Direction";
			if(PlotNumber == 37  && Pane == 1) Ret = "Stiffness Tool Direct - X Direction";
			if(PlotNumber == 37  && Pane == 2) Ret = "Phase Tool Direct - X Direction";

			if(PlotNumber == 38  && Pane == 0) Ret = "Stiffness/Phase Tool Direct - Y Direction";
			if(PlotNumber == 38  && Pane == 1) Ret = "Stiffness Tool Direct - Y Direction";
			if(PlotNumber == 38  && Pane == 2) Ret = "Phase Tool Direct - Y Direction";

			if(PlotNumber == 39  && Pane == 0) Ret = "Stiffness/Phase WorkPiece Direct - Feed Direction";
			if(PlotNumber == 39  && Pane == 1) Ret = "Stiffness WorkPiece Direct - Feed Direction";
			if(PlotNumber == 39  && Pane == 2) Ret = "Phase WorkPiece Direct - Feed Direction";

			if(PlotNumber == 40  && Pane == 0) Ret = "Stiffness/Phase WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 40  && Pane == 1) Ret = "Stiffness WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 40  && Pane == 2) Ret = "Phase WorkPiece Direct - Perp. Direction";

			if(PlotNumber == 41) Ret = "N/A";	// Reserved
			if(PlotNumber == 42) Ret = "N/A";	// Reserved

			// Groups 43-52 and 74-77 add a fourth pane for coherence. Pane 3 on plots with only
			// three panes falls through to "Error!".
			if(PlotNumber == 43  && Pane == 0) Ret = "Stiffness/Phase/Coh. Tool Direct - X Direction";
			if(PlotNumber == 43  && Pane == 1) Ret = "Stiffness Tool Direct - X Direction";
			if(PlotNumber == 43  && Pane == 2) Ret = "Phase Tool Direct - X Direction";
			if(PlotNumber == 43  && Pane == 3) Ret = "Coherence Tool Direct - X Direction";

			if(PlotNumber == 44  && Pane == 0) Ret = "Stiffness/Phase/Coh. Tool Direct - Y Direction";
			if(PlotNumber == 44  && Pane == 1) Ret = "Stiffness Tool Direct - Y Direction";
			if(PlotNumber == 44  && Pane == 2) Ret = "Phase Tool Direct - Y Direction";
			if(PlotNumber == 44  && Pane == 3) Ret = "Coherence Tool Direct - Y Direction";

			if(PlotNumber == 45  && Pane == 0) Ret = "Stiffness/Phase/Coh. WorkPiece Direct - Feed Direction";
			if(PlotNumber == 45  && Pane == 1) Ret = "Stiffness WorkPiece Direct - Feed Direction";
			if(PlotNumber == 45  && Pane == 2) Ret = "Phase WorkPiece Direct - Feed Direction";
			if(PlotNumber == 45  && Pane == 3) Ret = "Coherence WorkPiece Direct - Feed Direction";

			if(PlotNumber == 46  && Pane == 0) Ret = "Stiffness/Phase/Coh. WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 46  && Pane == 1) Ret = "Stiffness WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 46  && Pane == 2) Ret = "Phase WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 46  && Pane == 3) Ret = "Coherence WorkPiece Direct - Perp. Direction";

			if(PlotNumber == 47) Ret = "N/A";	// Reserved
			if(PlotNumber == 48) Ret = "N/A";	// Reserved

			if(PlotNumber == 49  && Pane == 0) Ret = "Flexibility/Phase/Coh. Tool Direct - X Direction";
			if(PlotNumber == 49  && Pane == 1) Ret = "Flexibility Tool Direct - X Direction";
			if(PlotNumber == 49  && Pane == 2) Ret = "Phase Tool Direct - X Direction";
			if(PlotNumber == 49  && Pane == 3) Ret = "Coherence Tool Direct - X Direction";

			if(PlotNumber == 50  && Pane == 0) Ret = "Flexibility/Phase/Coh. Tool Direct - Y Direction";
			if(PlotNumber == 50  && Pane == 1) Ret = "Flexibility Tool Direct - Y Direction";
			if(PlotNumber == 50  && Pane == 2) Ret = "Phase Tool Direct - Y Direction";
			if(PlotNumber == 50  && Pane == 3) Ret = "Coherence Tool Direct - Y Direction";

			if(PlotNumber == 51  && Pane == 0) Ret = "Flexibility/Phase/Coh. WorkPiece Direct - Feed Direction";
			if(PlotNumber == 51  && Pane == 1) Ret = "Flexibility WorkPiece Direct - Feed Direction";
			if(PlotNumber == 51  && Pane == 2) Ret = "Phase WorkPiece Direct - Feed Direction";
			if(PlotNumber == 51  && Pane == 3) Ret = "Coherence WorkPiece Direct - Feed Direction";

			if(PlotNumber == 52  && Pane == 0) Ret = "Flexibility/Phase/Coh. WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 52  && Pane == 1) Ret = "Flexibility WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 52  && Pane == 2) Ret = "Phase WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 52  && Pane == 3) Ret = "Coherence WorkPiece Direct - Perp. Direction";

			if(PlotNumber == 53) Ret = "N/A";	// Reserved
			if(PlotNumber == 54) Ret = "N/A";	// Reserved

			if(PlotNumber == 74  && Pane == 0) Ret = "Real/Imag/Coh. Tool Direct - X Direction";
			if(PlotNumber == 74  && Pane == 1) Ret = "Real Tool Direct - X Direction";
			if(PlotNumber == 74  && Pane == 2) Ret = "Imag Tool Direct - X Direction";
			if(PlotNumber == 74  && Pane == 3) Ret = "Coherence Tool Direct - X Direction";

			if(PlotNumber == 75  && Pane == 0) Ret = "Real/Imag/Coh. Tool Direct - Y Direction";
			if(PlotNumber == 75  && Pane == 1) Ret = "Real Tool Direct - Y Direction";
			if(PlotNumber == 75  && Pane == 2) Ret = "Imag Tool Direct - Y Direction";
			if(PlotNumber == 75  && Pane == 3) Ret = "Coherence Tool Direct - Y Direction";		
		
			if(PlotNumber == 76  && Pane == 0) Ret = "Real/Imag/Coh. WorkPiece Direct - Feed Direction";
			if(PlotNumber == 76  && Pane == 1) Ret = "Real WorkPiece Direct - Feed Direction";
			if(PlotNumber == 76  && Pane == 2) Ret = "Imag WorkPiece Direct - Feed Direction";
			if(PlotNumber == 76  && Pane == 3) Ret = "Coherence WorkPiece Direct - Feed Direction";

			if(PlotNumber == 77  && Pane == 0) Ret = "Real/Imag/Coh. WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 77  && Pane == 1) Ret = "Real WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 77  && Pane == 2) Ret = "Imag WorkPiece Direct - Perp. Direction";
			if(PlotNumber == 77  && Pane == 3) Ret = "Coherence WorkPiece Direct - Perp. Direction";

			if(PlotNumber == 78) Ret = "N/A";	// Reserved
			if(PlotNumber == 79) Ret = "N/A";	// Reserved

			// An unmatched combination, such as PlotNumber 0 with Pane 3, returns the initial
			// "Error!".
			return(Ret);
		}
	}
}
