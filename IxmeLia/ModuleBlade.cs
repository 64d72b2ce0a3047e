/*
 * Supplies the blade module's tables: the lobing plot menu as parallel name and number arrays,
 * short and long labels for the measured series, and a title for each plot number and pane.
 * CalcRelFRF is the one computation. It weights six measured channels, three tool axes (X', Y',
 * Z') and three workpiece axes (X, Y, Z), by the SturzAlpha and SturzBeta angles in CutParams for
 * a chosen direction, and sums them into caller-supplied Real and Imag series. Its channel order
 * matches ShortSeriesName and the real/imaginary pairing in DataSeries, so these three depend on
 * the same index layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace IxmeLia
{
    /// <summary>
    /// Blade module: overrides the lobing plot lists and adds static label and FRF helpers on top
    /// of ModuleBase.
    /// </summary>
    public class ModuleBlade : ModuleBase
    {
        /// <summary>
        /// Display names for the lobing plot choices. Entry i pairs with entry i of
        /// LobingPlotNumbers, so both arrays need the same length (seven here) and the same order.
        /// </summary>
        public override string[] LobingPlotNames()
        {
            return new string[] { "DOC (Ap) Plot", "MRR Plot", "Power Plot", "Axial DOC Plot", "Axial MRR Plot", "Axial Power Plot", "Dashboard" };
        }

        /// <summary>
        /// Plot numbers behind the names above, by position: DOC 28, MRR 30, Power 29, the axial
        /// variants 69, 70 and 71, and Dashboard reusing 28. The axial numbers are the ones
        /// PlotTitle titles as stability plots on pane 1.
        /// </summary>
        public override int[] LobingPlotNumbers()
        {
            return new int[] { 28, 30, 29, 69, 70, 71, 28 };
        }

        /// <summary>
        /// Builds the FRF along one direction as a weighted sum of the six measured channels. Num
        /// picks the direction (0, 1 or 2), which fixes six weights. Each channel j whose
        /// SP.RelFRF[j] is positive has its real and imaginary series, read from Series[SOffset +
        /// 2j] and Series[SOffset + 2j + 1], scaled by its weight and added bin by bin into
        /// Real.YData and Imag.YData over indices 0 to FRF_SIZE - 1. The sums add onto whatever
        /// Real and Imag already hold. Returns whether any channel took part.
        /// </summary>
        public static bool CalcRelFRF(int Num, TxfParams TxfP, TxfChannel[] Channel, CutParams CP, StabilityParams SP, double FreqRes, MaxPlotSeries[] Series, int SOffset, MaxPlotSeries Real, MaxPlotSeries Imag, int FRF_SIZE)
        {
            int i, j, n1, n2;
            bool Present = false;
            // Weights for channels 0-2 (tool X', Y', Z') and 3-5 (workpiece X, Y, Z). A Num
            // outside 0-2 leaves all six at zero, so selected channels add nothing but Present
            // still becomes true.
            double[] Direction = new double[6];
            // SturzAlpha and SturzBeta are in degrees; this factor converts them for Math.Sin and
            // Math.Cos.
            double DegToRad = Math.PI / 180.0;
            switch (Num)
            {
                // Direction 0 mixes the tool X' and Z' readings by the beta angle and takes
                // workpiece X at full weight. For beta = 30 degrees the weights are 0.866 on X',
                // -0.5 on Z' and 1 on workpiece X.
                case 0:
                    Direction[0] = Math.Cos(CP.SturzBeta * DegToRad);
                    Direction[1] = 0.0;
                    Direction[2] = -Math.Sin(CP.SturzBeta * DegToRad);
                    Direction[3] = 1.0;
                    Direction[4] = 0.0;
                    Direction[5] = 0.0;
                    break;
                // Direction 1 mirrors case 0 with alpha: tool Y' at cos(alpha), tool Z' at
                // -sin(alpha), workpiece Y at 1.
                case 1:
                    Direction[0] = 0.0;
                    Direction[1] = Math.Cos(CP.SturzAlpha * DegToRad);
                    Direction[2] = -Math.Sin(CP.SturzAlpha * DegToRad);
                    Direction[3] = 0.0;
                    Direction[4] = 1.0;
                    Direction[5] = 0.0;
                    break;
                // Direction 2 uses both angles: tool X' at -sin(beta), tool Y' at -sin(alpha),
                // tool Z' at cos(alpha)cos(beta), and workpiece Z at 1. With both angles at zero
                // this reduces to tool Z' plus workpiece Z.
                case 2:
                    Direction[0] = -Math.Sin(CP.SturzBeta * DegToRad);
                    Direction[1] = -Math.Sin(CP.SturzAlpha * DegToRad);
                    Direction[2] = Math.Cos(CP.SturzAlpha * DegToRad) * Math.Cos(CP.SturzBeta * DegToRad);
                    Direction[3] = 0.0;
                    Direction[4] = 0.0;
                    Direction[5] = 1.0;
                    break;
            }

            // j runs over the six channels in the same order as ShortSeriesName. A channel with
            // RelFRF[j] of zero or less is skipped entirely and adds nothing.
            for (j = 0; j < 6; j++)
            {
                if (SP.RelFRF[j] > 0)
                {
                    Present = true;
                    // j / 3 is 0 for the three tool channels and 1 for the three workpiece
                    // channels, so each side shares one frequency window. n1 is the first bin at
                    // or above FreqMin, clamped to at least 0, and n2 is the last bin at or below
                    // FreqMax, clamped to the final bin. Example: FreqMin 100, FreqMax 5000,
                    // FreqRes 2.5 and FRF_SIZE 4096 give n1 = 40 and n2 = 2000.
                    n1 = (int)Math.Max(Math.Ceiling(SP.FreqMin[j / 3] / FreqRes), 0);
                    n2 = (int)Math.Min(Math.Floor(SP.FreqMax[j / 3] / FreqRes), FRF_SIZE - 1);
                    // An inverted window, such as FreqMin above FreqMax or both beyond the last
                    // bin, collapses to the single bin n2, so every bin of this channel then gets
                    // that one value.
                    if (n1 > n2)
                        n1 = n2;
                    // Bins below the window take the value at bin n1 instead of the measured data
                    // there.
                    for (i = 0; i < n1; i++)
                    {
                        Real.YData[i] = Real.YData[i] + Series[SOffset + j * 2].YData[n1] * Direction[j];
                        Imag.YData[i] = Imag.YData[i] + Series[SOffset + j * 2 + 1].YData[n1] * Direction[j];
                    }
                    // Inside the window each bin uses its own measured value. Bin n2 is left to
                    // the next loop, which reads that same bin, so it is still counted only once.
                    for (i = n1; i < n2; i++)
                    {
                        Real.YData[i] = Real.YData[i] + Series[SOffset + j * 2].YData[i] * Direction[j];
                        Imag.YData[i] = Imag.YData[i] + Series[SOffset + j * 2 + 1].YData[i] * Direction[j];
                    }
                    // From n2 to the end every bin takes the value at n2, so each selected channel
                    // contributes to all FRF_SIZE bins.
                    for (i = n2; i < FRF_SIZE; i++)
                    {
                        Real.YData[i] = Real.YData[i] + Series[SOffset + j * 2].YData[n2] * Direction[j];
                        Imag.YData[i] = Imag.YData[i] + Series[SOffset + j * 2 + 1].YData[n2] * Direction[j];
                    }
                }
            }
            // True when at least one RelFRF entry was positive, even if its weights were zero.
            return Present;
        }

        /// <summary>
        /// Short label for each of the six channels, indexed like j in CalcRelFRF: 0-2 are tool X',
        /// Y', Z' and 3-5 are workpiece X, Y, Z. Any other index gets "Error".
        /// </summary>
        public override string ShortSeriesName(int Series)
        {
            switch (Series)
            {
                case 0:
                    return "X' Tool Direct";
                case 1:
                    return "Y' Tool Direct";
                case 2:
                    return "Z' Tool Direct";
                case 3:
                    return "X Work Direct";
                case 4:
                    return "Y Work Direct";
                case 5:
                    return "Z Work Direct";
                default:
                    return "Error";
            }
        }

        /// <summary>
        /// Long label for a series index. Indices 0-11 are real/imaginary pairs for the six
        /// channels, with even indices real and odd indices imaginary; CalcRelFRF reads the same
        /// pairing at SOffset + 2j and SOffset + 2j + 1. Indices 12-23 are coherence/flexibility
        /// pairs in the same channel order.
        /// </summary>
        public static string DataSeries(int Series)
        {
            switch (Series)
            {
                case 0:
                    return "Real X'-Direction Tool FRF";
                case 1:
                    return "Imag X'-Direction Tool FRF";
                case 2:
                    return "Real Y'-Direction Tool FRF";
                case 3:
                    return "Imag Y'-Direction Tool FRF";
                case 4:
                    return "Real Z'-Direction Tool FRF";
                case 5:
                    return "Imag Z'-Direction Tool FRF";
                case 6:
                    return "Real X-Direction Workpiece FRF";
                case 7:
                    return "Imag X-Direction Workpiece FRF";
                case 8:
                    return "Real Y-Direction Workpiece FRF";
                case 9:
                    return "Imag Y-Direction Workpiece FRF";
                case 10:
                    return "Real Z-Direction Workpiece FRF";
                case 11:
                    return "Imag Z-Direction Workpiece FRF";
                case 12:
                    return "Coh X'-Direction Tool FRF";
                case 13:
                    return "Flex X'-Direction Tool FRF";
                case 14:
                    return "Coh Y'-Direction Tool FRF";
                case 15:
                    return "Flex Y'-Direction Tool FRF";
                case 16:
                    return "Coh Z'-Direction Tool FRF";
                case 17:
                    return "Flex Z'-Direction Tool FRF";
                case 18:
                    return "Coh X-Direction Workpiece FRF";
                case 19:
                    return "Flex X-Direction Workpiece FRF";
                case 20:
                    return "Coh Y-Direction Workpiece FRF";
                case 21:
                    return "Flex Y-Direction Workpiece FRF";
                case 22:
                    return "Coh Z-Direction Workpiece FRF";
                case 23:
                    return "Flex Z-Direction Workpiece FRF";
            }
            // Indices outside 0-23 fall through to the base class labels.
            return ModuleBase.DataSeries(Series);
        }

        /// <summary>
        /// Title for one pane of a plot. Pane 0 is the combined heading and panes 1-3 are the
        /// single quantities it names. The checks are separate ifs rather than a chain, but no
        /// PlotNumber/Pane pair occurs twice, so at most one assignment runs. Any pair not listed
        /// keeps "Error!", including plot numbers 28, 29 and 30 and pane 0 of the stability plots.
        /// </summary>
        public static string PlotTitle(int PlotNumber, int Pane)
        {
            string Title = "Error!";
            // Plots 0-5 show real and imaginary parts: tool X', Y', Z' and then workpiece X, Y, Z.
            // Each later group keeps this tool-then-workpiece order over six consecutive numbers.
            if (PlotNumber == 0 && Pane == 0) Title = "Real/Imag Tool Direct - X' Direction";
            if (PlotNumber == 0 && Pane == 1) Title = "Real Tool Direct - X' Direction";
            if (PlotNumber == 0 && Pane == 2) Title = "Imag Tool Direct - X' Direction";
            if (PlotNumber == 1 && Pane == 0) Title = "Real/Imag Tool Direct - Y' Direction";
            if (PlotNumber == 1 && Pane == 1) Title = "Real Tool Direct - Y' Direction";
            if (PlotNumber == 1 && Pane == 2) Title = "Imag Tool Direct - Y' Direction";
            if (PlotNumber == 2 && Pane == 0) Title = "Real/Imag Tool Direct - Z' Direction";
            if (PlotNumber == 2 && Pane == 1) Title = "Real Tool Direct - Z' Direction";
            if (PlotNumber == 2 && Pane == 2) Title = "Imag Tool Direct - Z' Direction";

            if (PlotNumber == 3 && Pane == 0) Title = "Real/Imag WorkPiece Direct - X Direction";
            if (PlotNumber == 3 && Pane == 1) Title = "Real WorkPiece Direct - X Direction";
            if (PlotNumber == 3 && Pane == 2) Title = "Imag WorkPiece Direct - X Direction";
            if (PlotNumber == 4 && Pane == 0) Title = "Real/Imag WorkPiece Direct - Y Direction";
            if (PlotNumber == 4 && Pane == 1) Title = "Real WorkPiece Direct - Y Direction";
            if (PlotNumber == 4 && Pane == 2) Title = "Imag WorkPiece Direct - Y Direction";
            if (PlotNumber == 5 && Pane == 0) Title = "Real/Imag WorkPiece Direct - Z Direction";
            if (PlotNumber == 5 && Pane == 1) Title = "Real WorkPiece Direct - Z Direction";
            if (PlotNumber == 5 && Pane == 2) Title = "Imag WorkPiece Direct - Z Direction";


            // Plots 6-11 show coherence and flexibility for the same six channels, matching series
            // 12-23 in DataSeries.
            if (PlotNumber == 6 && Pane == 0) Title = "Coherence/Flexibility Tool Direct - X' Direction";
            if (PlotNumber == 6 && Pane == 1) Title = "Coherence Tool Direct - X' Direction";
            if (PlotNumber == 6 && Pane == 2) Title = "Flexibility Tool Direct - X' Direction";
            if (PlotNumber == 7 && Pane == 0) Title = "Coherence/Flexibility Tool Direct - Y' Direction";
            if (PlotNumber == 7 && Pane == 1) Title = "Coherence Tool Direct - Y' Direction";
            if (PlotNumber == 7 && Pane == 2) Title = "Flexibility Tool Direct - Y' Direction";
            if (PlotNumber == 8 && Pane == 0) Title = "Coherence/Flexibility Tool Direct - Z' Direction";
            if (PlotNumber == 8 && Pane == 1) Title = "Coherence Tool Direct - Z' Direction";
            if (PlotNumber == 8 && Pane == 2) Title = "Flexibility Tool Direct - Z' Direction";

            if (PlotNumber == 9 && Pane == 0) Title = "Coherence/Flexibility WorkPiece Direct - X Direction";
            if (PlotNumber == 9 && Pane == 1) Title = "Coherence WorkPiece Direct - X Direction";
            if (PlotNumber == 9 && Pane == 2) Title = "Flexibility WorkPiece Direct - X Direction";
            if (PlotNumber == 10 && Pane == 0) Title = "Coherence/Flexibility WorkPiece Direct - Y Direction";
            if (PlotNumber == 10 && Pane == 1) Title = "Coherence WorkPiece Direct - Y Direction";
            if (PlotNumber == 10 && Pane == 2) Title = "Flexibility WorkPiece Direct - Y Direction";
            if (PlotNumber == 11 && Pane == 0) Title = "Coherence/Flexibility WorkPiece Direct - Z Direction";
            if (PlotNumber == 11 && Pane == 1) Title = "Coherence WorkPiece Direct - Z Direction";
            if (PlotNumber == 11 && Pane == 2) Title = "Flexibility WorkPiece Direct - Z Direction";

            // Plots 31-36 show flexibility with phase.
            if (PlotNumber == 31 && Pane == 0) Title = "Flex./Phase Tool Direct - X' Direction";
            if (PlotNumber == 31 && Pane == 1) Title = "Flexibility Tool Direct - X' Direction";
            if (PlotNumber == 31 && Pane == 2) Title = "Phase Tool Direct - X' Direction";
            if (PlotNumber == 32 && Pane == 0) Title = "Flex./Phase Tool Direct - Y' Direction";
            if (PlotNumber == 32 && Pane == 1) Title = "Flexibility Tool Direct - Y' Direction";
            if (PlotNumber == 32 && Pane == 2) Title = "Phase Tool Direct - Y' Direction";
            if (PlotNumber == 33 && Pane == 0) Title = "Flex./Phase Tool Direct - Z' Direction";
            if (PlotNumber == 33 && Pane == 1) Title = "Flexibility Tool Direct - Z' Direction";
            if (PlotNumber == 33 && Pane == 2) Title = "Phase Tool Direct - Z' Direction";

            if (PlotNumber == 34 && Pane == 0) Title = "Flex./Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 34 && Pane == 1) Title = "Flexibility WorkPiece Direct - X Direction";
            if (PlotNumber == 34 && Pane == 2) Title = "Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 35 && Pane == 0) Title = "Flex./Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 35 && Pane == 1) Title = "Flexibility WorkPiece Direct - Y Direction";
            if (PlotNumber == 35 && Pane == 2) Title = "Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 36 && Pane == 0) Title = "Flex./Phase WorkPiece Direct - Z Direction";
            if (PlotNumber == 36 && Pane == 1) Title = "Flexibility WorkPiece Direct - Z Direction";
            if (PlotNumber == 36 && Pane == 2) Title = "Phase WorkPiece Direct - Z Direction";

            // Plots 37-42 show stiffness with phase.
            if (PlotNumber == 37 && Pane == 0) Title = "Stiffness/Phase Tool Direct - X' Direction";
            if (PlotNumber == 37 && Pane == 1) Title = "Stiffness Tool Direct - X' Direction";
            if (PlotNumber == 37 && Pane == 2) Title = "Phase Tool Direct - X' Direction";
            if (PlotNumber == 38 && Pane == 0) Title = "Stiffness/Phase Tool Direct - Y' Direction";
            if (PlotNumber == 38 && Pane == 1) Title = "Stiffness Tool Direct - Y' Direction";
            if (PlotNumber == 38 && Pane == 2) Title = "Phase Tool Direct - Y' Direction";
            if (PlotNumber == 39 && Pane == 0) Title = "Stiffness/Phase Tool Direct - Z' Direction";
            if (PlotNumber == 39 && Pane == 1) Title = "Stiffness Tool Direct - Z' Direction";
            if (PlotNumber == 39 && Pane == 2) Title = "Phase Tool Direct - Z' Direction";

            if (PlotNumber == 40 && Pane == 0) Title = "Stiffness/Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 40 && Pane == 1) Title = "Stiffness WorkPiece Direct - X Direction";
            if (PlotNumber == 40 && Pane == 2) Title = "Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 41 && Pane == 0) Title = "Stiffness/Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 41 && Pane == 1) Title = "Stiffness WorkPiece Direct - Y Direction";
            if (PlotNumber == 41 && Pane == 2) Title = "Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 42 && Pane == 0) Title = "Stiffness/Phase WorkPiece Direct - Z Direction";
            if (PlotNumber == 42 && Pane == 1) Title = "Stiffness WorkPiece Direct - Z Direction";
            if (PlotNumber == 42 && Pane == 2) Title = "Phase WorkPiece Direct - Z Direction";

            // Plots 43-48 add a third pane, coherence, to the stiffness and phase pair.
            if (PlotNumber == 43 && Pane == 0) Title = "Stiffness/Phase/Coh. Tool Direct - X' Direction";
            if (PlotNumber == 43 && Pane == 1) Title = "Stiffness Tool Direct - X' Direction";
            if (PlotNumber == 43 && Pane == 2) Title = "Phase Tool Direct - X' Direction";
            if (PlotNumber == 43 && Pane == 3) Title = "Coherence Tool Direct - X' Direction";
            if (PlotNumber == 44 && Pane == 0) Title = "Stiffness/Phase/Coh. Tool Direct - Y' Direction";
            if (PlotNumber == 44 && Pane == 1) Title = "Stiffness Tool Direct - Y' Direction";
            if (PlotNumber == 44 && Pane == 2) Title = "Phase Tool Direct - Y' Direction";
            if (PlotNumber == 44 && Pane == 3) Title = "Coherence Tool Direct - Y' Direction";
            if (PlotNumber == 45 && Pane == 0) Title = "Stiffness/Phase/Coh. Tool Direct - Z' Direction";
            if (PlotNumber == 45 && Pane == 1) Title = "Stiffness Tool Direct - Z' Direction";
            if (PlotNumber == 45 && Pane == 2) Title = "Phase Tool Direct - Z' Direction";
            if (PlotNumber == 45 && Pane == 3) Title = "Coherence Tool Direct - Z' Direction";

            if (PlotNumber == 46 && Pane == 0) Title = "Stiffness/Phase/Coh. WorkPiece Direct - X Direction";
            if (PlotNumber == 46 && Pane == 1) Title = "Stiffness WorkPiece Direct - X Direction";
            if (PlotNumber == 46 && Pane == 2) Title = "Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 46 && Pane == 3) Title = "Coherence WorkPiece Direct - X Direction";
            if (PlotNumber == 47 && Pane == 0) Title = "Stiffness/Phase/Coh. WorkPiece Direct - Y Direction";
            if (PlotNumber == 47 && Pane == 1) Title = "Stiffness WorkPiece Direct - Y Direction";
            if (PlotNumber == 47 && Pane == 2) Title = "Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 47 && Pane == 3) Title = "Coherence WorkPiece Direct - Y Direction";
            if (PlotNumber == 48 && Pane == 0) Title = "Stiffness/Phase/Coh. WorkPiece Direct - Z Direction";
            if (PlotNumber == 48 && Pane == 1) Title = "Stiffness WorkPiece Direct - Z Direction";
            if (PlotNumber == 48 && Pane == 2) Title = "Phase WorkPiece Direct - Z Direction";
            if (PlotNumber == 48 && Pane == 3) Title = "Coherence WorkPiece Direct - Z Direction";

            // Plots 49-54 show flexibility, phase and coherence, again on three panes.
            if (PlotNumber == 49 && Pane == 0) Title = "Flexibility/Phase/Coh. Tool Direct - X' Direction";
            if (PlotNumber == 49 && Pane == 1) Title = "Flexibility Tool Direct - X' Direction";
            if (PlotNumber == 49 && Pane == 2) Title = "Phase Tool Direct - X' Direction";
            if (PlotNumber == 49 && Pane == 3) Title = "Coherence Tool Direct - X' Direction";
            if (PlotNumber == 50 && Pane == 0) Title = "Flexibility/Phase/Coh. Tool Direct - Y' Direction";
            if (PlotNumber == 50 && Pane == 1) Title = "Flexibility Tool Direct - Y' Direction";
            if (PlotNumber == 50 && Pane == 2) Title = "Phase Tool Direct - Y' Direction";
            if (PlotNumber == 50 && Pane == 3) Title = "Coherence Tool Direct - Y' Direction";
            if (PlotNumber == 51 && Pane == 0) Title = "Flexibility/Phase/Coh. Tool Direct - Z' Direction";
            if (PlotNumber == 51 && Pane == 1) Title = "Flexibility Tool Direct - Z' Direction";
            if (PlotNumber == 51 && Pane == 2) Title = "Phase Tool Direct - Z' Direction";
            if (PlotNumber == 51 && Pane == 3) Title = "Coherence Tool Direct - Z' Direction";

            if (PlotNumber == 52 && Pane == 0) Title = "Flexibility/Phase/Coh. WorkPiece Direct - X Direction";
            if (PlotNumber == 52 && Pane == 1) Title = "Flexibility WorkPiece Direct - X Direction";
            if (PlotNumber == 52 && Pane == 2) Title = "Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 52 && Pane == 3) Title = "Coherence WorkPiece Direct - X Direction";
            if (PlotNumber == 53 && Pane == 0) Title = "Flexibility/Phase/Coh. WorkPiece Direct - Y Direction";
            if (PlotNumber == 53 && Pane == 1) Title = "Flexibility WorkPiece Direct - Y Direction";
            if (PlotNumber == 53 && Pane == 2) Title = "Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 53 && Pane == 3) Title = "Coherence WorkPiece Direct - Y Direction";
            if (PlotNumber == 54 && Pane == 0) Title = "Flexibility/Phase/Coh. WorkPiece Direct - Z Direction";
            if (PlotNumber == 54 && Pane == 1) Title = "Flexibility WorkPiece Direct - Z Direction";
            if (PlotNumber == 54 && Pane == 2) Title = "Phase WorkPiece Direct - Z Direction";
            if (PlotNumber == 54 && Pane == 3) Title = "Coherence WorkPiece Direct - Z Direction";

            // Stability plots
            if (PlotNumber == 69 && Pane == 1) Title = "Stability Axial DOC";
            // Together with 69 above, these get a title on pane 1 only; 69, 70 and 71 are the
            // axial entries that LobingPlotNumbers returns.
            if (PlotNumber == 71 && Pane == 1) Title = "Stability Axial Power";
            if (PlotNumber == 70 && Pane == 1) Title = "Stability Axial MRR";
            if (PlotNumber == 61 && Pane == 1) Title = "Stability PPCM";

            // Plots 74-79 show real, imaginary and coherence on three panes, the three-pane
            // counterpart of plots 0-5.
            if (PlotNumber == 74 && Pane == 0) Title = "Real/Imag/Coh. Tool Direct - X' Direction";
            if (PlotNumber == 74 && Pane == 1) Title = "Real Tool Direct - X' Direction";
            if (PlotNumber == 74 && Pane == 2) Title = "Imag Tool Direct - X' Direction";
            if (PlotNumber == 74 && Pane == 3) Title = "Coherence Tool Direct - X' Direction";
            if (PlotNumber == 75 && Pane == 0) Title = "Real/Imag/Coh. Tool Direct - Y' Direction";
            if (PlotNumber == 75 && Pane == 1) Title = "Real Tool Direct - Y' Direction";
            if (PlotNumber == 75 && Pane == 2) Title = "Imag Tool Direct - Y' Direction";
            if (PlotNumber == 75 && Pane == 3) Title = "Coherence Tool Direct - Y' Direction";
            if (PlotNumber == 76 && Pane == 0) Title = "Real/Imag/Coh. Tool Direct - Z' Direction";
            if (PlotNumber == 76 && Pane == 1) Title = "Real Tool Direct - Z' Direction";
            if (PlotNumber == 76 && Pane == 2) Title = "Imag Tool Direct - Z' Direction";
            if (PlotNumber == 76 && Pane == 3) Title = "Coherence Tool Direct - Z' Direction";

            if (PlotNumber == 77 && Pane == 0) Title = "Real/Imag/Coh. WorkPiece Direct - X Direction";
            if (PlotNumber == 77 && Pane == 1) Title = "Real WorkPiece Direct - X Direction";
            if (PlotNumber == 77 && Pane == 2) Title = "Imag WorkPiece Direct - X Direction";
            if (PlotNumber == 77 && Pane == 3) Title = "Coherence WorkPiece Direct - X Direction";
            if (PlotNumber == 78 && Pane == 0) Title = "Real/Imag/Coh. WorkPiece Direct - Y Direction";
            if (PlotNumber == 78 && Pane == 1) Title = "Real WorkPiece Direct - Y Direction";
            if (PlotNumber == 78 && Pane == 2) Title = "Imag WorkPiece Direct - Y Direction";
            if (PlotNumber == 78 && Pane == 3) Title = "Coherence WorkPiece Direct - Y Direction";
            if (PlotNumber == 79 && Pane == 0) Title = "Real/Imag/Coh. WorkPiece Direct - Z Direction";
            if (PlotNumber == 79 && Pane == 1) Title = "Real WorkPiece Direct - Z Direction";
            if (PlotNumber == 79 && Pane == 2) Title = "Imag WorkPiece Direct - Z Direction";
            if (PlotNumber == 79 && Pane == 3) Title = "Coherence WorkPiece Direct - Z Direction";

            return Title;
        }
    }
}
