/*
 * Supplies the trochoidal module's lobing plot lists, a limiting-force formula, a relative FRF
 * combination, and display strings for data series and plot panes. CalcRelFRF fills two
 * caller-supplied series, Real and Imag, with a per-bin sum of up to three measured FRF pairs read
 * from Series. Each pair is clamped to its own frequency window, and the third pair is weighted by
 * -2. ForceModel depends only on its arguments. DataSeries and PlotTitle are integer-keyed
 * lookups: unknown series defer to ModuleBase.DataSeries, and unknown plot/pane pairs yield
 * "Error!".
 */
using System;
using System.Windows.Forms;
namespace IxmeLia
{
	/// <summary>
	/// Handles the code for the Trochoidal Module.
	/// Derived from the base class ModuleBase.
	/// </summary>
	public class ModuleTrochoidal : ModuleBase
	{
        /// <summary>
        /// Returns the lobing plot names for this module.
        /// </summary>
        public override string[] LobingPlotNames()
        {
            // The three names pair by position with the numbers from LobingPlotNumbers, so
            // reordering one array without the other would mislabel plots. A new array is built on
            // each call.
            return new string[] { "WOC (Ae) Plot", "MRR Plot", "Power Plot" };
        }

        /// <summary>
        /// Returns the lobing plot numbers for this module.
        /// </summary>
        public override int[] LobingPlotNumbers()
        {
            // Entry 0 (28) is the plot that PlotTitle labels as the width-of-cut stability plot.
            // Entries 1 and 2 are 30 then 29, which match "MRR Plot" and "Power Plot" by position,
            // not in numeric order.
            return new int[] { 28, 30, 29 };
        }

/// <summary>
/// Computes relative FRF's for calculations.
/// </summary>
public static bool CalcRelFRF(int Num, TxfParams TxfP, TxfChannel[] Channel, CutParams CP, StabilityParams SP, double FreqRes, MaxPlotSeries[] Series, int SOffset, MaxPlotSeries Real, MaxPlotSeries Imag,
    int FRF_SIZE)
{
    //  Calculate the FRF as Real and Imaginary parts.
    int i, j, range_s, range_e;
    // ok stays false unless at least one of the three FRF blocks below is enabled and added. A
    // false return therefore means Real and Imag hold only zeros.
    bool ok = false;

    //  Setup the plot series.
    Real.XData = null;
    // A fresh zero-filled array on every call is what lets the blocks below accumulate with += and
    // -=. Reusing the old YData would add onto the previous result.
    Real.YData = new double[FRF_SIZE];
    Real.XOffset = 0.00;
    Real.YOffset = 0.00;
    // X positions are given by scale and zero offset rather than by XData. Bin i therefore
    // corresponds to i * FreqRes, the same spacing used below to turn FreqMin and FreqMax into bin
    // indices.
    Real.XScale = FreqRes;
    Imag.XData = null;
    Imag.YData = new double[FRF_SIZE];
    Imag.XOffset = 0.00;
    Imag.YOffset = 0.00;
    Imag.XScale = FreqRes;

    //  Define the FRF's.
    int NumRecalc = Num;
    // Only Num values 0 and 1 are processed; any other value leaves both outputs zero and returns
    // false. With SOffset 0, value 0 reads the X-direction series and 1 the Y-direction series, by
    // the DataSeries naming.
    if (0 <= NumRecalc && 1 >= NumRecalc)
    {
        // When SP.Symmetric is 1 or 2, it overrides the caller's choice, forcing direction 0 or 1
        // respectively. Any other Symmetric value keeps Num.
        if (1 == SP.Symmetric) NumRecalc = 0;
        if (2 == SP.Symmetric) NumRecalc = 1;
        {
            //  FRF's are on.
            j = NumRecalc * 2;
            // j is the index of the real series and j+1 of the imaginary series, both relative to
            // SOffset, and j/2 picks the matching RelFRF switch and Channel. For NumRecalc 0, j is
            // 0, so Series[SOffset] and Series[SOffset+1] are read, and RelFRF[0] and Channel[0]
            // gate them.
            if (0 < SP.RelFRF[j / 2] && 1 == Channel[j / 2].Enable)
            {
                // Ceiling keeps the start bin at or above FreqMin, and floor keeps the end bin at
                // or below FreqMax; both are then clamped into the array. Example: FreqRes 2,
                // FreqMin 9, FreqMax 100 and FRF_SIZE 40 give range_s = ceil(4.5) = 5 and range_e
                // = min(50, 39) = 39.
                range_s = (int)Math.Max(Math.Ceiling(SP.FreqMin[0] / FreqRes), 0);
                range_e = (int)Math.Min(Math.Floor(SP.FreqMax[0] / FreqRes), FRF_SIZE - 1);
                // An inverted window collapses the start onto the end, so the in-range loop runs
                // zero times and every bin takes the single value at range_e. Example: range_s 50
                // and range_e 5 become 5 and 5, and bins 0 to 39 all read bin 5.
                if (range_s > range_e) range_s = range_e;

                //  FRF in range.
                for (i = 0; i < range_s; i++)      //  Low freq.
                {
                    // Bins below the window are flat-extended with the value at range_s rather
                    // than left at zero, so this contribution has no step at the lower window
                    // edge.
                    Real.YData[i] += Series[SOffset + j + 0].YData[range_s];
                    Imag.YData[i] += Series[SOffset + j + 1].YData[range_s];
                }
                // This loop stops before range_e. That bin is written by the high-frequency loop,
                // which reads the same index, so each output bin receives exactly one value from
                // this series pair.
                for (i = range_s; i < range_e; i++)    //  In freq.
                {
                    Real.YData[i] += Series[SOffset + j + 0].YData[i];
                    Imag.YData[i] += Series[SOffset + j + 1].YData[i];
                }
                // Bins from range_e to the end repeat the value at range_e. With the example
                // window, only bin 39 is covered when FRF_SIZE is 40.
                for (i = range_e; i < FRF_SIZE; i++)               //  High freq.
                {
                    Real.YData[i] += Series[SOffset + j + 0].YData[range_e];
                    Imag.YData[i] += Series[SOffset + j + 1].YData[range_e];
                }
                ok = true;
            }

            // The second contribution uses offset 4 into the series and switch/channel index
            // NumRecalc + 2 (that is, 2 or 3), with its own window. With SOffset 0, this is the
            // workpiece pair by DataSeries naming. Like the first contribution, it is added.
            j = NumRecalc * 2 + 4;
            if (0 < SP.RelFRF[j / 2] && 1 == Channel[j / 2].Enable)
            {
                // Uses the same bin conversion and clamping as the first block, but with window
                // index 1.
                range_s = (int)Math.Max(Math.Ceiling(SP.FreqMin[1] / FreqRes), 0);
                range_e = (int)Math.Min(Math.Floor(SP.FreqMax[1] / FreqRes), FRF_SIZE - 1);
                if (range_s > range_e) range_s = range_e;                

                //  FRF in range.
                for (i = 0; i < range_s; i++)      //  Low freq.
                {
                    Real.YData[i] += Series[SOffset + j + 0].YData[range_s];
                    Imag.YData[i] += Series[SOffset + j + 1].YData[range_s];
                }
                for (i = range_s; i < range_e; i++)    //  In freq.
                {
                    Real.YData[i] += Series[SOffset + j + 0].YData[i];
                    Imag.YData[i] += Series[SOffset + j + 1].YData[i];
                }
                for (i = range_e; i < FRF_SIZE; i++)               //  High freq.
                {
                    Real.YData[i] += Series[SOffset + j + 0].YData[range_e];
                    Imag.YData[i] += Series[SOffset + j + 1].YData[range_e];
                }
                ok = true;
            }

            // The third contribution uses offset 8 (the cross pair when SOffset is 0) and
            // switch/channel index NumRecalc + 4, and it is subtracted twice over. With all three
            // enabled, each bin becomes first + second - 2 * third. Example: values 3, 1 and 0.5
            // at one bin give 3 + 1 - 1 = 3.
            j = NumRecalc * 2 + 8;
            if (0 < SP.RelFRF[j / 2] && 1 == Channel[j / 2].Enable)
            {

                // Uses window index 2, so each of the three contributions can cover a different
                // frequency band.
                range_s = (int)Math.Max(Math.Ceiling(SP.FreqMin[2] / FreqRes), 0);
                range_e = (int)Math.Min(Math.Floor(SP.FreqMax[2] / FreqRes), FRF_SIZE - 1);
                if (range_s > range_e) range_s = range_e;                
                
                //  FRF in range.
                for (i = 0; i < range_s; i++)      //  Low freq.
                {
                    // The factor 2.0 applies in all three regions, including the flat extensions.
                    // The block order does not matter because every step only accumulates into the
                    // zeroed arrays.
                    Real.YData[i] -= 2.0 * Series[SOffset + j + 0].YData[range_s];
                    Imag.YData[i] -= 2.0 * Series[SOffset + j + 1].YData[range_s];
                }
                for (i = range_s; i < range_e; i++)    //  In freq.
                {
                    Real.YData[i] -= 2.0 * Series[SOffset + j + 0].YData[i];
                    Imag.YData[i] -= 2.0 * Series[SOffset + j + 1].YData[i];
                }
                for (i = range_e; i < FRF_SIZE; i++)               //  High freq.
                {
                    Real.YData[i] -= 2.0 * Series[SOffset + j + 0].YData[range_e];
                    Imag.YData[i] -= 2.0 * Series[SOffset + j + 1].YData[range_e];
                }
                ok = true;
            }
        }
    }
    // Even when this returns false, Real and Imag have been replaced with new arrays and their
    // scale and offsets reset.
    return ok;
}

        #region Stability Model Related Functions

        /// <summary>
        /// Calculates the limiting force.
        /// </summary>
        public static double ForceModel(double Ks, double Kpd, double OTF,
            ToolParams Tool, CutParams Cut)
        {
            // Both branches divide the negated Kpd by OTF, the flute count and Ks; the non-profile
            // branch also multiplies by CutDiameter / WidthOfCut. Example: Kpd -0.5, OTF 1, 4
            // flutes and Ks 1000 give 0.5 / 4000 = 0.000125 for Profile. With CutDiameter 10 and
            // WidthOfCut 2, the other branch gives five times that, 0.000625.
            double retVal;

            // Every CutType other than Profile takes the width-scaled formula. A zero OTF, flute
            // count, Ks or (outside Profile) WidthOfCut means dividing by zero, which in double
            // arithmetic gives infinity or NaN rather than an exception.
            if (Cut.CutType == CutModel.Profile)
                retVal = -Kpd / (OTF * Tool.Flutes * Ks);
            else
                retVal = -Kpd * Tool.CutDiameter / (OTF * Tool.Flutes * Cut.WidthOfCut * Ks);

            return retVal;
        }
        #endregion

        #region Data Series Names and Plot Titles
        public static string DataSeries(int Series)
        {
            // Indices 0-11 come in real/imag pairs and 12-23 in coherence/flexibility pairs, with
            // even indices first in each pair. Within each block of four, the first pair is X and
            // the second is Y, and the blocks run tool, workpiece, cross. Example: 9 is in the
            // cross block (8-11), in its X pair, and odd, so it is imaginary.
            switch (Series)
            {
                case 0:
                    return "Real X-Direction Tool FRF";
                case 1:
                    return "Imag X-Direction Tool FRF";
                case 2:
                    return "Real Y-Direction Tool FRF";
                case 3:
                    return "Imag Y-Direction Tool FRF";

                case 4:
                    return "Real X-Direction Workpiece FRF";
                case 5:
                    return "Imag X-Direction Workpiece FRF";
                case 6:
                    return "Real Y-Direction Workpiece FRF";
                case 7:
                    return "Imag Y-Direction Workpiece FRF";

                case 8:
                    return "Real X-Direction Cross FRF";
                case 9:
                    return "Imag X-Direction Cross FRF";
                case 10:
                    return "Real Y-Direction Cross FRF";
                case 11:
                    return "Imag Y-Direction Cross FRF";

                case 12:
                    return "Coh X-Direction Tool FRF";
                case 13:
                    return "Flex X-Direction Tool FRF";
                case 14:
                    return "Coh Y-Direction Tool FRF";
                case 15:
                    return "Flex Y-Direction Tool FRF";

                case 16:
                    return "Coh X-Direction Workpiece FRF";
                case 17:
                    return "Flex X-Direction Workpiece FRF";
                case 18:
                    return "Coh Y-Direction Workpiece FRF";
                case 19:
                    return "Flex Y-Direction Workpiece FRF";

                case 20:
                    return "Coh X-Direction Cross FRF";
                case 21:
                    return "Flex X-Direction Cross FRF";
                case 22:
                    return "Coh Y-Direction Cross FRF";
                case 23:
                    return "Flex Y-Direction Cross FRF";

                // Three consecutive indices share one label. Because they are matched here, the
                // base lookup is not consulted for them.
                case 59:
                    return "Cutting Diameter Limit";
                case 60:
                    return "Cutting Diameter Limit";
                case 61:
                    return "Cutting Diameter Limit";
                // Every other index, including negatives and 24-58, defers to
                // ModuleBase.DataSeries, and its result is returned as is.
                default:
                    return ModuleBase.DataSeries(Series);
            }
        }

        public static string PlotTitle(int PlotNumber, int Pane)
        {
            // This default is returned for any PlotNumber/Pane pair not listed below. No two tests
            // share a pair, so at most one assignment takes effect even though every condition is
            // evaluated.
            string str = "Error!";
            // Plots 0-11 follow the DataSeries grouping: each consecutive pair covers X then Y for
            // tool, workpiece or cross. Plots 0-5 are real/imag and 6-11 coherence/flexibility.
            // Pane 0 holds the combined title, and panes 1 and 2 hold the individual traces.
            if (0 == PlotNumber && 0 == Pane) str = "Real/Imag Tool Direct - X Direction";
            if (0 == PlotNumber && 1 == Pane) str = "Real Tool Direct - X Direction";
            if (0 == PlotNumber && 2 == Pane) str = "Imag Tool Direct - X Direction";

            if (1 == PlotNumber && 0 == Pane) str = "Real/Imag Tool Direct - Y Direction";
            if (1 == PlotNumber && 1 == Pane) str = "Real Tool Direct - Y Direction";
            if (1 == PlotNumber && 2 == Pane) str = "Imag Tool Direct - Y Direction";

            if (2 == PlotNumber && 0 == Pane) str = "Real/Imag WorkPiece Direct - X Direction";
            if (2 == PlotNumber && 1 == Pane) str = "Real WorkPiece Direct - X Direction";
            if (2 == PlotNumber && 2 == Pane) str = "Imag WorkPiece Direct - X Direction";

            if (3 == PlotNumber && 0 == Pane) str = "Real/Imag WorkPiece Direct - Y Direction";
            if (3 == PlotNumber && 1 == Pane) str = "Real WorkPiece Direct - Y Direction";
            if (3 == PlotNumber && 2 == Pane) str = "Imag WorkPiece Direct - Y Direction";

            if (4 == PlotNumber && 0 == Pane) str = "Real/Imag Cross - X Direction";
            if (4 == PlotNumber && 1 == Pane) str = "Real Cross - X Direction";
            if (4 == PlotNumber && 2 == Pane) str = "Imag Cross - X Direction";

            if (5 == PlotNumber && 0 == Pane) str = "Real/Imag Cross - Y Direction";
            if (5 == PlotNumber && 1 == Pane) str = "Real Cross - Y Direction";
            if (5 == PlotNumber && 2 == Pane) str = "Imag Cross - Y Direction";

            if (6 == PlotNumber && 0 == Pane) str = "Coherence/Flexibility Tool Direct - X Direction";
            if (6 == PlotNumber && 1 == Pane) str = "Coherence Tool Direct - X Direction";
            if (6 == PlotNumber && 2 == Pane) str = "Flexibility Tool Direct - X Direction";

            if (7 == PlotNumber && 0 == Pane) str = "Coherence/Flexibility Tool Direct - Y Direction";
            if (7 == PlotNumber && 1 == Pane) str = "Coherence Tool Direct - Y Direction";
            if (7 == PlotNumber && 2 == Pane) str = "Flexibility Tool Direct - Y Direction";

            if (8 == PlotNumber && 0 == Pane) str = "Coherence/Flexibility WorkPiece Direct - X Direction";
            if (8 == PlotNumber && 1 == Pane) str = "Coherence WorkPiece Direct - X Direction";
            if (8 == PlotNumber && 2 == Pane) str = "Flexibility WorkPiece Direct - X Direction";

            if (9 == PlotNumber && 0 == Pane) str = "Coherence/Flexibility WorkPiece Direct - Y Direction";
            if (9 == PlotNumber && 1 == Pane) str = "Coherence WorkPiece Direct - Y Direction";
            if (9 == PlotNumber && 2 == Pane) str = "Flexibility WorkPiece Direct - Y Direction";

            if (10 == PlotNumber && 0 == Pane) str = "Coherence/Flexibility Cross - X Direction";
            if (10 == PlotNumber && 1 == Pane) str = "Coherence Cross - X Direction";
            if (10 == PlotNumber && 2 == Pane) str = "Flexibility Cross - X Direction";

            if (11 == PlotNumber && 0 == Pane) str = "Coherence/Flexibility Cross - Y Direction";
            if (11 == PlotNumber && 1 == Pane) str = "Coherence Cross - Y Direction";
            if (11 == PlotNumber && 2 == Pane) str = "Flexibility Cross - Y Direction";

            // Plot 28 is the first entry of LobingPlotNumbers. Its panes are the width-of-cut
            // stability chart, the width axis and the chatter frequency.
            if (28 == PlotNumber && 0 == Pane) str = "Stability Width of Cut (Ae)";
            if (28 == PlotNumber && 1 == Pane) str = "Width of Cut (Ae)";
            if (28 == PlotNumber && 2 == Pane) str = "Chatter Frequency";

            // Plots 31-42 repeat the tool X, tool Y, workpiece X, workpiece Y, cross X, cross Y
            // order: flexibility/phase for 31-36 and stiffness/phase for 37-42.
            if (31 == PlotNumber && 0 == Pane) str = "Flex./Phase Tool Direct - X Direction";
            if (31 == PlotNumber && 1 == Pane) str = "Flexibility Tool Direct - X Direction";
            if (31 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - X Direction";

            if (32 == PlotNumber && 0 == Pane) str = "Flex./Phase Tool Direct - Y Direction";
            if (32 == PlotNumber && 1 == Pane) str = "Flexibility Tool Direct - Y Direction";
            if (32 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - Y Direction";

            if (33 == PlotNumber && 0 == Pane) str = "Flex./Phase WorkPiece Direct - X Direction";
            if (33 == PlotNumber && 1 == Pane) str = "Flexibility WorkPiece Direct - X Direction";
            if (33 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - X Direction";

            if (34 == PlotNumber && 0 == Pane) str = "Flex./Phase WorkPiece Direct - Y Direction";
            if (34 == PlotNumber && 1 == Pane) str = "Flexibility WorkPiece Direct - Y Direction";
            if (34 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - Y Direction";

            if (35 == PlotNumber && 0 == Pane) str = "Flex./Phase Cross - X Direction";
            if (35 == PlotNumber && 1 == Pane) str = "Flexibility Cross - X Direction";
            if (35 == PlotNumber && 2 == Pane) str = "Phase Cross - X Direction";

            if (36 == PlotNumber && 0 == Pane) str = "Flex./Phase Cross - Y Direction";
            if (36 == PlotNumber && 1 == Pane) str = "Flexibility Cross - Y Direction";
            if (36 == PlotNumber && 2 == Pane) str = "Phase Cross - Y Direction";

            if (37 == PlotNumber && 0 == Pane) str = "Stiffness/Phase Tool Direct - X Direction";
            if (37 == PlotNumber && 1 == Pane) str = "Stiffness Tool Direct - X Direction";
            if (37 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - X Direction";

            if (38 == PlotNumber && 0 == Pane) str = "Stiffness/Phase Tool Direct - Y Direction";
            if (38 == PlotNumber && 1 == Pane) str = "Stiffness Tool Direct - Y Direction";
            if (38 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - Y Direction";

            if (39 == PlotNumber && 0 == Pane) str = "Stiffness/Phase WorkPiece Direct - X Direction";
            if (39 == PlotNumber && 1 == Pane) str = "Stiffness WorkPiece Direct - X Direction";
            if (39 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - X Direction";

            if (40 == PlotNumber && 0 == Pane) str = "Stiffness/Phase WorkPiece Direct - Y Direction";
            if (40 == PlotNumber && 1 == Pane) str = "Stiffness WorkPiece Direct - Y Direction";
            if (40 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - Y Direction";

            if (41 == PlotNumber && 0 == Pane) str = "Stiffness/Phase Cross - X Direction";
            if (41 == PlotNumber && 1 == Pane) str = "Stiffness Cross - X Direction";
            if (41 == PlotNumber && 2 == Pane) str = "Phase Cross - X Direction";

            if (42 == PlotNumber && 0 == Pane) str = "Stiffness/Phase Cross - Y Direction";
            if (42 == PlotNumber && 1 == Pane) str = "Stiffness Cross - Y Direction";
            if (42 == PlotNumber && 2 == Pane) str = "Phase Cross - Y Direction";

            // From 43 on, plots have a fourth pane, index 3, for coherence. Plots 43-48 pair it
            // with stiffness/phase and 49-54 with flexibility/phase.
            if (43 == PlotNumber && 0 == Pane) str = "Stiffness/Phase/Coh. Tool Direct - X Direction";
            if (43 == PlotNumber && 1 == Pane) str = "Stiffness Tool Direct - X Direction";
            if (43 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - X Direction";
            if (43 == PlotNumber && 3 == Pane) str = "Coherence Tool Direct - X Direction";

            if (44 == PlotNumber && 0 == Pane) str = "Stiffness/Phase/Coh. Tool Direct - Y Direction";
            if (44 == PlotNumber && 1 == Pane) str = "Stiffness Tool Direct - Y Direction";
            if (44 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - Y Direction";
            if (44 == PlotNumber && 3 == Pane) str = "Coherence Tool Direct - Y Direction";

            if (45 == PlotNumber && 0 == Pane) str = "Stiffness/Phase/Coh. WorkPiece Direct - X Direction";
            if (45 == PlotNumber && 1 == Pane) str = "Stiffness WorkPiece Direct - X Direction";
            if (45 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - X Direction";
            if (45 == PlotNumber && 3 == Pane) str = "Coherence WorkPiece Direct - X Direction";

            if (46 == PlotNumber && 0 == Pane) str = "Stiffness/Phase/Coh. WorkPiece Direct - Y Direction";
            if (46 == PlotNumber && 1 == Pane) str = "Stiffness WorkPiece Direct - Y Direction";
            if (46 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - Y Direction";
            if (46 == PlotNumber && 3 == Pane) str = "Coherence WorkPiece Direct - Y Direction";

            if (47 == PlotNumber && 0 == Pane) str = "Stiffness/Phase/Coh. Cross - X Direction";
            if (47 == PlotNumber && 1 == Pane) str = "Stiffness Cross - X Direction";
            if (47 == PlotNumber && 2 == Pane) str = "Phase Cross - X Direction";
            if (47 == PlotNumber && 3 == Pane) str = "Coherence Cross - X Direction";

            if (48 == PlotNumber && 0 == Pane) str = "Stiffness/Phase/Coh. Cross - Y Direction";
            if (48 == PlotNumber && 1 == Pane) str = "Stiffness Cross - Y Direction";
            if (48 == PlotNumber && 2 == Pane) str = "Phase Cross - Y Direction";
            if (48 == PlotNumber && 3 == Pane) str = "Coherence Cross - Y Direction";

            if (49 == PlotNumber && 0 == Pane) str = "Flexibility/Phase/Coh. Tool Direct - X Direction";
            if (49 == PlotNumber && 1 == Pane) str = "Flexibility Tool Direct - X Direction";
            if (49 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - X Direction";
            if (49 == PlotNumber && 3 == Pane) str = "Coherence Tool Direct - X Direction";

            if (50 == PlotNumber && 0 == Pane) str = "Flexibility/Phase/Coh. Tool Direct - Y Direction";
            if (50 == PlotNumber && 1 == Pane) str = "Flexibility Tool Direct - Y Direction";
            if (50 == PlotNumber && 2 == Pane) str = "Phase Tool Direct - Y Direction";
            if (50 == PlotNumber && 3 == Pane) str = "Coherence Tool Direct - Y Direction";

            if (51 == PlotNumber && 0 == Pane) str = "Flexibility/Phase/Coh. WorkPiece Direct - X Direction";
            if (51 == PlotNumber && 1 == Pane) str = "Flexibility WorkPiece Direct - X Direction";
            if (51 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - X Direction";
            if (51 == PlotNumber && 3 == Pane) str = "Coherence WorkPiece Direct - X Direction";

            if (52 == PlotNumber && 0 == Pane) str = "Flexibility/Phase/Coh. WorkPiece Direct - Y Direction";
            if (52 == PlotNumber && 1 == Pane) str = "Flexibility WorkPiece Direct - Y Direction";
            if (52 == PlotNumber && 2 == Pane) str = "Phase WorkPiece Direct - Y Direction";
            if (52 == PlotNumber && 3 == Pane) str = "Coherence WorkPiece Direct - Y Direction";

            if (53 == PlotNumber && 0 == Pane) str = "Flexibility/Phase/Coh. Cross - X Direction";
            if (53 == PlotNumber && 1 == Pane) str = "Flexibility Cross - X Direction";
            if (53 == PlotNumber && 2 == Pane) str = "Phase Cross - X Direction";
            if (53 == PlotNumber && 3 == Pane) str = "Coherence Cross - X Direction";

            if (54 == PlotNumber && 0 == Pane) str = "Flexibility/Phase/Coh. Cross - Y Direction";
            if (54 == PlotNumber && 1 == Pane) str = "Flexibility Cross - Y Direction";
            if (54 == PlotNumber && 2 == Pane) str = "Phase Cross - Y Direction";
            if (54 == PlotNumber && 3 == Pane) str = "Coherence Cross - Y Direction";

            // Added for Trochoidal lobe
            if (74 == PlotNumber && 0 == Pane) str = "Real/Imag/Coh. Tool Direct - X Direction";
            // Plots 74-79 repeat the real/imag layout of plots 0-5 and add the coherence pane at
            // index 3, keeping the same tool, workpiece, cross and X/Y order.
            if (74 == PlotNumber && 1 == Pane) str = "Real Tool Direct - X Direction";
            if (74 == PlotNumber && 2 == Pane) str = "Imag Tool Direct - X Direction";
            if (74 == PlotNumber && 3 == Pane) str = "Coherence Tool Direct - X Direction";

            if (75 == PlotNumber && 0 == Pane) str = "Real/Imag/Coh. Tool Direct - Y Direction";
            if (75 == PlotNumber && 1 == Pane) str = "Real Tool Direct - Y Direction";
            if (75 == PlotNumber && 2 == Pane) str = "Imag Tool Direct - Y Direction";
            if (75 == PlotNumber && 3 == Pane) str = "Coherence Tool Direct - Y Direction";

            if (76 == PlotNumber && 0 == Pane) str = "Real/Imag/Coh. WorkPiece Direct - X Direction";
            if (76 == PlotNumber && 1 == Pane) str = "Real WorkPiece Direct - X Direction";
            if (76 == PlotNumber && 2 == Pane) str = "Imag WorkPiece Direct - X Direction";
            if (76 == PlotNumber && 3 == Pane) str = "Coherence WorkPiece Direct - X Direction";

            if (77 == PlotNumber && 0 == Pane) str = "Real/Imag/Coh. WorkPiece Direct - Y Direction";
            if (77 == PlotNumber && 1 == Pane) str = "Real WorkPiece Direct - Y Direction";
            if (77 == PlotNumber && 2 == Pane) str = "Imag WorkPiece Direct - Y Direction";
            if (77 == PlotNumber && 3 == Pane) str = "Coherence WorkPiece Direct - Y Direction";

            if (78 == PlotNumber && 0 == Pane) str = "Real/Imag/Coh. Cross - X Direction";
            if (78 == PlotNumber && 1 == Pane) str = "Real Cross - X Direction";
            if (78 == PlotNumber && 2 == Pane) str = "Imag Cross - X Direction";
            if (78 == PlotNumber && 3 == Pane) str = "Coherence Cross - X Direction";

            if (79 == PlotNumber && 0 == Pane) str = "Real/Imaag/Coh. Cross - Y Direction";
            if (79 == PlotNumber && 1 == Pane) str = "Real Cross - Y Direction";
            if (79 == PlotNumber && 2 == Pane) str = "Imag Cross - Y Direction";
            if (79 == PlotNumber && 3 == Pane) str = "Coherence Cross - Y Direction";

            // Pane values outside 0-3, and pane 3 for plots without a coherence pane, also fall
            // through to the default.
            return str;
        }
        #endregion
    }
}
