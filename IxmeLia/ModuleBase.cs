/*
 * Supplies shared defaults for module types: a table of lobing plot names and numbers that
 * subclasses replace, two-way conversion between those names and numbers, a force-model formula,
 * and fixed label tables for data series and for plot and pane titles. GetLobingPlotNumber and
 * GetLobingPlotName read the tables only through the virtual LobingPlotNames and
 * LobingPlotNumbers. A subclass such as ModuleBoring that overrides both arrays therefore gets
 * matching conversions without overriding the converters, as long as the two arrays stay
 * index-aligned. The class keeps no fields, so its methods can be called in any order, and the
 * lookups answer unmatched input with a fallback value rather than an exception.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// This is the generic module base class for the stability module types.
    /// </summary>
    public class ModuleBase
    {
        /// <summary>
        /// Static and returning a fixed zero. ModuleBoring declares its own static AxialSolution
        /// with new, which hides this one rather than overriding it. The value obtained therefore
        /// depends on the class named in the call, ModuleBase.AxialSolution() or
        /// ModuleBoring.AxialSolution(), never on the runtime type of a module object.
        /// </summary>
        public static int AxialSolution()
        {
            return(0);
        }

        /// <summary>
        /// See LobingPlotNumbers for meaning of LobingPlotNames.
        /// </summary>
        public virtual string[] LobingPlotNames()
        {
            // Index i of this array pairs with index i of LobingPlotNumbers, so both must keep the
            // same length and order. Entry 0 doubles as the fallback in both conversion methods.
            // Overrides replace both arrays together, as ModuleBoring does with seven entries.
            return (new string[] { "DOC (Ap) Plot", "Cross Section Plot", "MRR Plot", "Power Plot", "Dashboard"});
        }

        /// <summary>
        /// See LobingPlotNames for meaning of LobingPlotNumbers
        /// </summary>
        public virtual int[] LobingPlotNumbers()
        {
            // 28 appears at index 0 and at index 4, so "DOC (Ap) Plot" and "Dashboard" share a
            // plot number. Converting 28 back to a name always yields the first of them. Numbers
            // may repeat, but each name should appear once, since only its first match is ever
            // returned.
            return (new int[] { 28, 60, 30, 29, 28});
        }

        /// <summary>
        /// Converts a plot name to a plot number.
        /// </summary>
        /// <returns>plot number</returns>
        public virtual int GetLobingPlotNumber(string LobingPlotName)
        {
            int i;

            // Both tables come from the virtual methods, so on a subclass instance the search uses
            // that subclass's arrays. Each call builds fresh arrays, so nothing is cached between
            // calls.
            string[] LobingPlotNames = this.LobingPlotNames();
            int[] LobingPlotNumbers = this.LobingPlotNumbers();

            // Linear scan bounded by the names array. If LobingPlotNumbers were shorter, a match
            // past its end would throw IndexOutOfRangeException at the return below.
            for (i = 0; i < LobingPlotNames.Length; i++)
            {
                // String.CompareTo does a culture-sensitive, case-sensitive comparison, so "mrr
                // plot" does not match "MRR Plot". A null argument compares as less than every
                // name, so it never matches and ends at the fallback.
                if (LobingPlotNames[i].CompareTo(LobingPlotName) == 0)
                {
                    // The first matching index wins; with the base tables "Power Plot" is found at
                    // index 3 and gives 29.
                    return (LobingPlotNumbers[i]);
                }
            }

            // Unknown names are not reported as errors but map to the first plot number, so
            // GetLobingPlotNumber("Foo") returns 28 in the base class. An override returning an
            // empty numbers array would make this line throw.
            return (LobingPlotNumbers[0]);
        }

        /// <summary>
        /// Converts a plot number to a plot name
        /// </summary>
        /// <returns>plot name</returns>
        public virtual string GetLobingPlotName(int LobingPlotNumber)
        {
            int i;

            // As in GetLobingPlotNumber, going through the virtual methods makes this follow a
            // subclass's arrays.
            string[] LobingPlotNames = this.LobingPlotNames();
            int[] LobingPlotNumbers = this.LobingPlotNumbers();

            // Mirror of GetLobingPlotNumber: the scan is bounded by the numbers array, so
            // LobingPlotNames must be at least as long for index i to be valid at the return
            // below.
            for (i = 0; i < LobingPlotNumbers.Length; i++)
            {
                // Exact integer match with the first match winning, which is why 28 never reaches
                // "Dashboard" at index 4.
                if (LobingPlotNumbers[i] == LobingPlotNumber)
                {
                    return (LobingPlotNames[i]);
                }
            }

            // Unmatched numbers fall back to the first name: 99 gives "DOC (Ap) Plot" here and
            // "Feed/Rev. Plot" with ModuleBoring's tables. Callers cannot tell a real match at
            // index 0 from a miss.
            return (LobingPlotNames[0]);
        }

        /// <summary>
        /// Returns the stablility parameter Kp, specific to the module type (milling, turning,
        /// two flute turning, draw boring, boring, etc.)
        /// </summary>
        /// <param name="Ks">Specific force (psi)</param>
        /// <param name="Kpd">Direction factor</param>
        /// <param name="OTF">Orientation/Tangential factor</param>
        /// <param name="Tool">Tool parameters</param>
        /// <returns>Kp parameter</returns>
        public static double ForceModel(double Ks, double Kpd, double OTF, ToolParams Tool, CutParams Cut)
        {
            // The result is minus the direction factor over the product of the orientation factor,
            // flute count and specific force. For example, Ks = 200000, Kpd = 1, OTF = 0.5 and 4
            // flutes give a denominator of 400000 and a Kp of -0.0000025. Because OTF is a double,
            // the division is floating point: a zero Ks, OTF or flute count yields an infinity, or
            // NaN when Kpd is also zero, rather than an exception. Being static, it cannot be
            // overridden per module type.
            return (-(Kpd) / (OTF * Tool.Flutes * Ks));
        }

        /// <summary>
        /// Every series number gets the same placeholder here, so a module type that needs short
        /// labels must override this method. Unlike DataSeries, it is an instance method, so the
        /// result depends on the runtime module type.
        /// </summary>
        public virtual string ShortSeriesName(int Series)
        {
            return ("Error");
        }

        /// <summary>
        /// Given a series number, return a meaningful data-series string.
        /// </summary>
        public static string DataSeries(int Series)
        {
            // Numbers without a case reach the default: 32 to 35, 100 to 199, anything above 200
            // and all negatives. Several numbers share one label, such as 51, 53 and 55 for
            // "Chatter Frequency", so a label cannot be turned back into a unique series number.
            switch (Series)
            {
                // Series 0 to 11 follow the layout 4 x source + 2 x direction + part. Source is
                // Tool 0, Workpiece 1 or Cross 2; direction is X 0 or Y 1; part is Real 0 or Imag
                // 1. For example, Workpiece, Y and Imag give 4 + 2 + 1 = 7, the label returned for
                // case 7.
                case 0:
                    return ("Real X-Direction Tool FRF");
                case 1:
                    return ("Imag X-Direction Tool FRF");
                case 2:
                    return ("Real Y-Direction Tool FRF");
                case 3:
                    return ("Imag Y-Direction Tool FRF");
                case 4:
                    return ("Real X-Direction Workpiece FRF");
                case 5:
                    return ("Imag X-Direction Workpiece FRF");
                case 6:
                    return ("Real Y-Direction Workpiece FRF");
                case 7:
                    return ("Imag Y-Direction Workpiece FRF");
                case 8:
                    return ("Real X-Direction Cross FRF");
                case 9:
                    return ("Imag X-Direction Cross FRF");
                case 10:
                    return ("Real Y-Direction Cross FRF");
                case 11:
                    return ("Imag Y-Direction Cross FRF");
                // Series 12 to 23 repeat that layout offset by 12, with Coh in place of Real and
                // Flex in place of Imag. Workpiece, Y and Flex give 12 + 4 + 2 + 1 = 19.
                case 12:
                    return ("Coh X-Direction Tool FRF");
                case 13:
                    return ("Flex X-Direction Tool FRF");
                case 14:
                    return ("Coh Y-Direction Tool FRF");
                case 15:
                    return ("Flex Y-Direction Tool FRF");
                case 16:
                    return ("Coh X-Direction Workpiece FRF");
                case 17:
                    return ("Flex X-Direction Workpiece FRF");
                case 18:
                    return ("Coh Y-Direction Workpiece FRF");
                case 19:
                    return ("Flex Y-Direction Workpiece FRF");
                case 20:
                    return ("Coh X-Direction Cross FRF");
                case 21:
                    return ("Flex X-Direction Cross FRF");
                case 22:
                    return ("Coh Y-Direction Cross FRF");
                case 23:
                    return ("Flex Y-Direction Cross FRF");
                // Series 24 to 31 are Relative labels as Real/Imag pairs for X, Y, Z and Torsional
                // in that order, so the pair for axis k starts at 24 + 2k. Torsional (k = 3), for
                // example, starts at 30.
                case 24:
                    return ("Real X-Direction Relative FRF");
                case 25:
                    return ("Imag X-Direction Relative FRF");
                case 26:
                    return ("Real Y-Direction Relative FRF");
                case 27:
                    return ("Imag Y-Direction Relative FRF");
                case 28:
                    return ("Real Z-Direction Relative FRF");
                case 29:
                    return ("Imag Z-Direction Relative FRF");
                case 30:
                    return ("Real Torsional Relative FRF");
                case 31:
                    return ("Imag Torsional Relative FRF");
                // This case follows a gap: 32 to 35 have no case and return "---".
                case 36:
                    return ("Real Oriented FRF");
                case 37:
                    return ("Imag Oriented FRF");
                // 38 to 49 label measurement signals as stimulus/response pairs, with the stimulus
                // or impact label on the even number and the response on the odd one.
                case 38:
                    return ("Practice Stimulus");
                case 39:
                    return ("Practice Response");
                case 40:
                    return ("Practice Stimulus FFT");
                case 41:
                    return ("Practice Response FFT");
                case 42:
                    return ("Stimulus DC Offset Test");
                case 43:
                    return ("Response DC Offset Test");
                case 44:
                    return ("Stimulus Measurement FFT");
                case 45:
                    return ("Response Measurement FFT");
                case 46:
                    return ("Stimulus Measurement Power Spectrum");
                case 47:
                    return ("Response Measurement Poser Spectrum");
                case 48:
                    return ("Impact Window");
                case 49:
                    return ("Response Window");
                // From 50 to 55, each even number names a quantity (chatter limit, power, MRR) and
                // the odd number after it carries "Chatter Frequency".
                case 50:
                    return ("Chatter Limit");
                case 51:
                    return ("Chatter Frequency");
                case 52:
                    return ("Power");
                case 53:
                    return ("Chatter Frequency");
                case 54:
                    return ("MRR");
                case 55:
                    return ("Chatter Frequency");
                // 56 to 67 hold four limit labels, each repeated for three consecutive numbers.
                // The label alone does not say which of its three numbers a series is, so callers
                // must keep the number.
                case 56:
                    return ("Power Limit");
                case 57:
                    return ("Power Limit");
                case 58:
                    return ("Power Limit");
                case 59:
                    return ("Tool Length Limit");
                case 60:
                    return ("Tool Length Limit");
                case 61:
                    return ("Tool Length Limit");
                case 62:
                    return ("Speed Limit");
                case 63:
                    return ("Speed Limit");
                case 64:
                    return ("Speed Limit");
                case 65:
                    return ("Interface Limit");
                case 66:
                    return ("Interface Limit");
                case 67:
                    return ("Interface Limit");
                // The "Computed" labels come in groups, X then Y: 68 to 71 give real and imaginary
                // parts, and 72 to 75 give magnitude and phase labels.
                case 68:
                    return ("Computed Real X-Direction Tool-Tip FRF");
                case 69:
                    return ("Computed Imag X-Direction Tool-Tip FRF");
                case 70:
                    return ("Computed Real Y-Direction Tool-Tip FRF");
                case 71:
                    return ("Computed Imag Y-Direction Tool-Tip FRF");
                case 72:
                    return ("Computed Mag. X-Direction Tool-Tip FRF");
                case 73:
                    return ("Computed Phase X-Direction Tool-Tip FRF");
                case 74:
                    return ("Computed Mag. Y-Direction Tool-Tip FRF");
                case 75:
                    return ("Computed Phase Y-Direction Tool-Tip FRF");
                // 76 and 77 both return "Modal Fit", another pair that the label alone cannot tell
                // apart.
                case 76:
                    return ("Modal Fit");
                case 77:
                    return ("Modal Fit");
                case 78:
                    return ("Natural Frequencies");
                case 79:
                    return ("Tooth Passing Harmonics");
                case 80:
                    return ("Resonant Speeds");
                case 81:
                    return ("Machining Parameters");
                // 82 to 90 continue the three-number limit groups used from 56 to 67, with
                // pullout, holder bending and spindle bending limits.
                case 82:
                    return ("Pullout Limit");
                case 83:
                    return ("Pullout Limit");
                case 84:
                    return ("Pullout Limit");
                case 85:
                    return ("Holder Bending Limit");
                case 86:
                    return ("Holder Bending Limit");
                case 87:
                    return ("Holder Bending Limit");
                case 88:
                    return ("Spindle Bending Limit");
                case 89:
                    return ("Spindle Bending Limit");
                case 90:
                    return ("Spindle Bending Limit");
                case 91:
                    return ("Current Conditions");
                case 92:
                    return ("Surface Location Error");
                case 93:
                    return ("Chatter Limit - Avg. Force");
                case 94:
                    return ("Chatter Frequency - Avg. Force");
                case 95:
                    return ("Axial Feedrate");
                case 96:
                    return ("Cutter Dynamic Displacement");
                // 97 to 99 carry a "CC" prefix on the labels of 50, 52 and 54.
                case 97:
                    return ("CC Chatter Limit");
                case 98:
                    return ("CC Power");
                case 99:
                    return ("CC MRR");
                // 200 stands alone; everything from 100 to 199 falls through to the default.
                case 200:
                    return ("Width of Cut");
                // Unlisted numbers get "---" rather than an exception, so a wrong series number
                // shows up only as this placeholder in the display.
                default:
                    return ("---");
            }
        }

        /// <summary>
        /// The title comes from a chain of independent if statements rather than else-if, so every
        /// condition is tested on each call. Each plot and pane pair appears only once, so at most
        /// one assignment happens. Pane 0 holds the combined title, and panes 1 and up hold the
        /// single quantities it lists.
        /// </summary>
        public static string PlotTitle(int PlotNumber, int Pane)
        {
            // Stays "Error!" for plot numbers with no block here (12 to 30, 55 to 73 and above 79)
            // and for a pane the plot lacks, such as pane 3 of plot 0, which only has panes 0 to
            // 2.
            string TitleString = "Error!";

            // Plot 0
            if (PlotNumber == 0 && Pane == 0)
                TitleString = "Real/Imag Tool Direct - X Direction";
            // Within each of the families 0 to 5, 6 to 11, 31 to 36, 37 to 42, 43 to 48, 49 to 54
            // and 74 to 79, plots run Tool X, Tool Y, WorkPiece X, WorkPiece Y, Cross X, Cross Y.
            // So plot 45, being 43 + 2, is WorkPiece Direct X.
            if (PlotNumber == 0 && Pane == 1)
                TitleString = "Real Tool Direct - X Direction";
            if (PlotNumber == 0 && Pane == 2)
                TitleString = "Imag Tool Direct - X Direction";

            // Plot 1
            if (PlotNumber == 1 && Pane == 0)
                TitleString = "Real/Imag Tool Direct - Y Direction";
            if (PlotNumber == 1 && Pane == 1)
                TitleString = "Real Tool Direct - Y Direction";
            if (PlotNumber == 1 && Pane == 2)
                TitleString = "Imag Tool Direct - Y Direction";

            // Plot 2
            if (PlotNumber == 2 && Pane == 0)
                TitleString = "Real/Imag WorkPiece Direct - X Direction";
            if (PlotNumber == 2 && Pane == 1)
                TitleString = "Real WorkPiece Direct - X Direction";
            if (PlotNumber == 2 && Pane == 2)
                TitleString = "Imag WorkPiece Direct - X Direction";

            // Plot 3
            if (PlotNumber == 3 && Pane == 0)
                TitleString = "Real/Imag WorkPiece Direct - Y Direction";
            if (PlotNumber == 3 && Pane == 1)
                TitleString = "Real WorkPiece Direct - Y Direction";
            if (PlotNumber == 3 && Pane == 2)
                TitleString = "Imag WorkPiece Direct - Y Direction";

            // Plot 4
            if (PlotNumber == 4 && Pane == 0)
                TitleString = "Real/Imag Cross - X Direction";
            if (PlotNumber == 4 && Pane == 1)
                TitleString = "Real Cross - X Direction";
            if (PlotNumber == 4 && Pane == 2)
                TitleString = "Imag Cross - X Direction";

            // Plot 5
            if (PlotNumber == 5 && Pane == 0)
                TitleString = "Real/Imag Cross - Y Direction";
            if (PlotNumber == 5 && Pane == 1)
                TitleString = "Real Cross - Y Direction";
            if (PlotNumber == 5 && Pane == 2)
                TitleString = "Imag Cross - Y Direction";

            // Plot 6
            if (PlotNumber == 6 && Pane == 0)
                TitleString = "Coherence/Flexibility Tool Direct - X Direction";
            // Plots 6 to 11 cover the same sources as 0 to 5 but as coherence and flexibility
            // rather than real and imaginary parts.
            if (PlotNumber == 6 && Pane == 1)
                TitleString = "Coherence Tool Direct - X Direction";
            if (PlotNumber == 6 && Pane == 2)
                TitleString = "Flexibility Tool Direct - X Direction";

            // Plot 7
            if (PlotNumber == 7 && Pane == 0)
                TitleString = "Coherence/Flexibility Tool Direct - Y Direction";
            if (PlotNumber == 7 && Pane == 1)
                TitleString = "Coherence Tool Direct - Y Direction";
            if (PlotNumber == 7 && Pane == 2)
                TitleString = "Flexibility Tool Direct - Y Direction";

            // Plot 8
            if (PlotNumber == 8 && Pane == 0)
                TitleString = "Coherence/Flexibility WorkPiece Direct - X Direction";
            if (PlotNumber == 8 && Pane == 1)
                TitleString = "Coherence WorkPiece Direct - X Direction";
            if (PlotNumber == 8 && Pane == 2)
                TitleString = "Flexibility WorkPiece Direct - X Direction";

            // Plot 9
            if (PlotNumber == 9 && Pane == 0)
                TitleString = "Coherence/Flexibility WorkPiece Direct - Y Direction";
            if (PlotNumber == 9 && Pane == 1)
                TitleString = "Coherence WorkPiece Direct - Y Direction";
            if (PlotNumber == 9 && Pane == 2)
                TitleString = "Flexibility WorkPiece Direct - Y Direction";

            // Plot 10
            if (PlotNumber == 10 && Pane == 0)
                TitleString = "Coherence/Flexibility Cross - X Direction";
            if (PlotNumber == 10 && Pane == 1)
                TitleString = "Coherence Cross - X Direction";
            if (PlotNumber == 10 && Pane == 2)
                TitleString = "Flexibility Cross - X Direction";

            // Plot 11
            if (PlotNumber == 11 && Pane == 0)
                TitleString = "Coherence/Flexibility Cross - Y Direction";
            if (PlotNumber == 11 && Pane == 1)
                TitleString = "Coherence Cross - Y Direction";
            if (PlotNumber == 11 && Pane == 2)
                TitleString = "Flexibility Cross - Y Direction";

            // Plot 31
            if (PlotNumber == 31 && Pane == 0)
                TitleString = "Flex./Phase Tool Direct - X Direction";
            // Plots 31 to 36 pair flexibility with phase, while 37 to 42 below pair stiffness with
            // phase.
            if (PlotNumber == 31 && Pane == 1)
                TitleString = "Flexibility Tool Direct - X Direction";
            if (PlotNumber == 31 && Pane == 2)
                TitleString = "Phase Tool Direct - X Direction";

            // Plot 32
            if (PlotNumber == 32 && Pane == 0)
                TitleString = "Flex./Phase Tool Direct - Y Direction";
            if (PlotNumber == 32 && Pane == 1)
                TitleString = "Flexibility Tool Direct - Y Direction";
            if (PlotNumber == 32 && Pane == 2)
                TitleString = "Phase Tool Direct - Y Direction";

            // Plot 33
            if (PlotNumber == 33 && Pane == 0)
                TitleString = "Flex./Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 33 && Pane == 1)
                TitleString = "Flexibility WorkPiece Direct - X Direction";
            if (PlotNumber == 33 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - X Direction";

            // Plot 34
            if (PlotNumber == 34 && Pane == 0)
                TitleString = "Flex./Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 34 && Pane == 1)
                TitleString = "Flexibility WorkPiece Direct - Y Direction";
            if (PlotNumber == 34 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - Y Direction";

            // Plot 35
            if (PlotNumber == 35 && Pane == 0)
                TitleString = "Flex./Phase Cross - X Direction";
            if (PlotNumber == 35 && Pane == 1)
                TitleString = "Flexibility Cross - X Direction";
            if (PlotNumber == 35 && Pane == 2)
                TitleString = "Phase Cross - X Direction";

            // Plot 36
            if (PlotNumber == 36 && Pane == 0)
                TitleString = "Flex./Phase Cross - Y Direction";
            if (PlotNumber == 36 && Pane == 1)
                TitleString = "Flexibility Cross - Y Direction";
            if (PlotNumber == 36 && Pane == 2)
                TitleString = "Phase Cross - Y Direction";

            // Plot 37
            if (PlotNumber == 37 && Pane == 0)
                TitleString = "Stiffness/Phase Tool Direct - X Direction";
            if (PlotNumber == 37 && Pane == 1)
                TitleString = "Stiffness Tool Direct - X Direction";
            if (PlotNumber == 37 && Pane == 2)
                TitleString = "Phase Tool Direct - X Direction";

            // Plot 38
            if (PlotNumber == 38 && Pane == 0)
                TitleString = "Stiffness/Phase Tool Direct - Y Direction";
            if (PlotNumber == 38 && Pane == 1)
                TitleString = "Stiffness Tool Direct - Y Direction";
            if (PlotNumber == 38 && Pane == 2)
                TitleString = "Phase Tool Direct - Y Direction";

            // Plot 39
            if (PlotNumber == 39 && Pane == 0)
                TitleString = "Stiffness/Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 39 && Pane == 1)
                TitleString = "Stiffness WorkPiece Direct - X Direction";
            if (PlotNumber == 39 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - X Direction";

            // Plot 40
            if (PlotNumber == 40 && Pane == 0)
                TitleString = "Stiffness/Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 40 && Pane == 1)
                TitleString = "Stiffness WorkPiece Direct - Y Direction";
            if (PlotNumber == 40 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - Y Direction";

            // Plot 41
            if (PlotNumber == 41 && Pane == 0)
                TitleString = "Stiffness/Phase Cross - X Direction";
            if (PlotNumber == 41 && Pane == 1)
                TitleString = "Stiffness Cross - X Direction";
            if (PlotNumber == 41 && Pane == 2)
                TitleString = "Phase Cross - X Direction";

            // Plot 42
            if (PlotNumber == 42 && Pane == 0)
                TitleString = "Stiffness/Phase Cross - Y Direction";
            if (PlotNumber == 42 && Pane == 1)
                TitleString = "Stiffness Cross - Y Direction";
            if (PlotNumber == 42 && Pane == 2)
                TitleString = "Phase Cross - Y Direction";

            // Plot 43
            if (PlotNumber == 43 && Pane == 0)
                TitleString = "Stiffness/Phase/Coh. Tool Direct - X Direction";
            if (PlotNumber == 43 && Pane == 1)
                TitleString = "Stiffness Tool Direct - X Direction";
            if (PlotNumber == 43 && Pane == 2)
                TitleString = "Phase Tool Direct - X Direction";
            // Pane 3 first appears here: plots 43 to 54 and 74 to 79 add a coherence pane, while
            // the earlier families stop at pane 2.
            if (PlotNumber == 43 && Pane == 3)
                TitleString = "Coherence Tool Direct - X Direction";

            // Plot 44
            if (PlotNumber == 44 && Pane == 0)
                TitleString = "Stiffness/Phase/Coh. Tool Direct - Y Direction";
            if (PlotNumber == 44 && Pane == 1)
                TitleString = "Stiffness Tool Direct - Y Direction";
            if (PlotNumber == 44 && Pane == 2)
                TitleString = "Phase Tool Direct - Y Direction";
            if (PlotNumber == 44 && Pane == 3)
                TitleString = "Coherence Tool Direct - Y Direction";

            // Plot 45
            if (PlotNumber == 45 && Pane == 0)
                TitleString = "Stiffness/Phase/Coh. WorkPiece Direct - X Direction";
            if (PlotNumber == 45 && Pane == 1)
                TitleString = "Stiffness WorkPiece Direct - X Direction";
            if (PlotNumber == 45 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 45 && Pane == 3)
                TitleString = "Coherence WorkPiece Direct - X Direction";

            // Plot 46
            if (PlotNumber == 46 && Pane == 0)
                TitleString = "Stiffness/Phase/Coh. WorkPiece Direct - Y Direction";
            if (PlotNumber == 46 && Pane == 1)
                TitleString = "Stiffness WorkPiece Direct - Y Direction";
            if (PlotNumber == 46 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 46 && Pane == 3)
                TitleString = "Coherence WorkPiece Direct - Y Direction";

            // Plot 47
            if (PlotNumber == 47 && Pane == 0)
                TitleString = "Stiffness/Phase/Coh. Cross - X Direction";
            if (PlotNumber == 47 && Pane == 1)
                TitleString = "Stiffness Cross - X Direction";
            if (PlotNumber == 47 && Pane == 2)
                TitleString = "Phase Cross - X Direction";
            if (PlotNumber == 47 && Pane == 3)
                TitleString = "Coherence Cross - X Direction";

            // Plot 48
            if (PlotNumber == 48 && Pane == 0)
                TitleString = "Stiffness/Phase/Coh. Cross - Y Direction";
            if (PlotNumber == 48 && Pane == 1)
                TitleString = "Stiffness Cross - Y Direction";
            if (PlotNumber == 48 && Pane == 2)
                TitleString = "Phase Cross - Y Direction";
            if (PlotNumber == 48 && Pane == 3)
                TitleString = "Coherence Cross - Y Direction";

            // Plot 49
            if (PlotNumber == 49 && Pane == 0)
                TitleString = "Flexibility/Phase/Coh. Tool Direct - X Direction";
            // Plots 49 to 54 repeat the flexibility/phase views of 31 to 36 with the coherence
            // pane added.
            if (PlotNumber == 49 && Pane == 1)
                TitleString = "Flexibility Tool Direct - X Direction";
            if (PlotNumber == 49 && Pane == 2)
                TitleString = "Phase Tool Direct - X Direction";
            if (PlotNumber == 49 && Pane == 3)
                TitleString = "Coherence Tool Direct - X Direction";

            // Plot 50
            if (PlotNumber == 50 && Pane == 0)
                TitleString = "Flexibility/Phase/Coh. Tool Direct - Y Direction";
            if (PlotNumber == 50 && Pane == 1)
                TitleString = "Flexibility Tool Direct - Y Direction";
            if (PlotNumber == 50 && Pane == 2)
                TitleString = "Phase Tool Direct - Y Direction";
            if (PlotNumber == 50 && Pane == 3)
                TitleString = "Coherence Tool Direct - Y Direction";

            // Plot 51
            if (PlotNumber == 51 && Pane == 0)
                TitleString = "Flexibility/Phase/Coh. WorkPiece Direct - X Direction";
            if (PlotNumber == 51 && Pane == 1)
                TitleString = "Flexibility WorkPiece Direct - X Direction";
            if (PlotNumber == 51 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - X Direction";
            if (PlotNumber == 51 && Pane == 3)
                TitleString = "Coherence WorkPiece Direct - X Direction";

            // Plot 52
            if (PlotNumber == 52 && Pane == 0)
                TitleString = "Flexibility/Phase/Coh. WorkPiece Direct - Y Direction";
            if (PlotNumber == 52 && Pane == 1)
                TitleString = "Flexibility WorkPiece Direct - Y Direction";
            if (PlotNumber == 52 && Pane == 2)
                TitleString = "Phase WorkPiece Direct - Y Direction";
            if (PlotNumber == 52 && Pane == 3)
                TitleString = "Coherence WorkPiece Direct - Y Direction";

            // Plot 53
            if (PlotNumber == 53 && Pane == 0)
                TitleString = "Flexibility/Phase/Coh. Cross - X Direction";
            if (PlotNumber == 53 && Pane == 1)
                TitleString = "Flexibility Cross - X Direction";
            if (PlotNumber == 53 && Pane == 2)
                TitleString = "Phase Cross - X Direction";
            if (PlotNumber == 53 && Pane == 3)
                TitleString = "Coherence Cross - X Direction";

            // Plot 54
            if (PlotNumber == 54 && Pane == 0)
                TitleString = "Flexibility/Phase/Coh. Cross - Y Direction";
            if (PlotNumber == 54 && Pane == 1)
                TitleString = "Flexibility Cross - Y Direction";
            if (PlotNumber == 54 && Pane == 2)
                TitleString = "Phase Cross - Y Direction";
            if (PlotNumber == 54 && Pane == 3)
                TitleString = "Coherence Cross - Y Direction";

            // Plot 74
            if (PlotNumber == 74 && Pane == 0)
                TitleString = "Real/Imag/Coh. Tool Direct - X Direction";
            // Plots 74 to 79 are the real/imag views of 0 to 5 with the coherence pane added.
            if (PlotNumber == 74 && Pane == 1)
                TitleString = "Real Tool Direct - X Direction";
            if (PlotNumber == 74 && Pane == 2)
                TitleString = "Imag Tool Direct - X Direction";
            if (PlotNumber == 74 && Pane == 3)
                TitleString = "Coherence Tool Direct - X Direction";

            // Plot 75
            if (PlotNumber == 75 && Pane == 0)
                TitleString = "Real/Imag/Coh. Tool Direct - Y Direction";
            if (PlotNumber == 75 && Pane == 1)
                TitleString = "Real Tool Direct - Y Direction";
            if (PlotNumber == 75 && Pane == 2)
                TitleString = "Imag Tool Direct - Y Direction";
            if (PlotNumber == 75 && Pane == 3)
                TitleString = "Coherence Tool Direct - Y Direction";

            // Plot 76
            if (PlotNumber == 76 && Pane == 0)
                TitleString = "Real/Imag/Coh. WorkPiece Direct - X Direction";
            if (PlotNumber == 76 && Pane == 1)
                TitleString = "Real WorkPiece Direct - X Direction";
            if (PlotNumber == 76 && Pane == 2)
                TitleString = "Imag WorkPiece Direct - X Direction";
            if (PlotNumber == 76 && Pane == 3)
                TitleString = "Coherence WorkPiece Direct - X Direction";

            // Plot 77
            if (PlotNumber == 77 && Pane == 0)
                TitleString = "Real/Imag/Coh. WorkPiece Direct - Y Direction";
            if (PlotNumber == 77 && Pane == 1)
                TitleString = "Real WorkPiece Direct - Y Direction";
            if (PlotNumber == 77 && Pane == 2)
                TitleString = "Imag WorkPiece Direct - Y Direction";
            if (PlotNumber == 77 && Pane == 3)
                TitleString = "Coherence WorkPiece Direct - Y Direction";

            // Plot 78
            if (PlotNumber == 78 && Pane == 0)
                TitleString = "Real/Imag/Coh. Cross - X Direction";
            if (PlotNumber == 78 && Pane == 1)
                TitleString = "Real Cross - X Direction";
            if (PlotNumber == 78 && Pane == 2)
                TitleString = "Imag Cross - X Direction";
            if (PlotNumber == 78 && Pane == 3)
                TitleString = "Coherence Cross - X Direction";

            // Plot 79
            if (PlotNumber == 79 && Pane == 0)
                TitleString = "Real/Imaag/Coh. Cross - Y Direction";
            if (PlotNumber == 79 && Pane == 1)
                TitleString = "Real Cross - Y Direction";
            if (PlotNumber == 79 && Pane == 2)
                TitleString = "Imag Cross - Y Direction";
            if (PlotNumber == 79 && Pane == 3)
                TitleString = "Coherence Cross - Y Direction";

            // Either the single matching title or the "Error!" default.
            return (TitleString);
        }
    }
}
