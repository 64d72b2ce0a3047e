/*
 * xUnit tests that drive the mode-shape viewer form through its own controls and check the
 * formatted mode rows, unit conversion, direction switching, the file stepper, clipboard export
 * and argument checks. Private list box, label and button fields are reached by reflection through
 * Get. Open builds each form in one of two ways. With one point it goes through the main window's
 * menu. With more points it sizes the arrays with SetArrays, fills them, calls SortArrays, then
 * shows the form. Either way DoEvents runs before returning, so pending UI messages are processed
 * before the assertions.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxmeLia.Tests
{
    public class ViewModesTests
    {
        // X modes 2e7 N/m at 100 Hz (2 %) and 5e7 N/m at 250 Hz (3 %), one Y mode 3e7 N/m at
        // 180 Hz (5 %). One point: opened from the main window's menu with these as its fitted
        // modes. More points: set as the main window does, flexibility at resonance -1/(2Kζ),
        // with stiffness K/(p+1) at point p.
        static IxmeLiaViewModes Open(int metric, int pts = 1)
        {
            // Per-mode X stiffness, frequency and damping, indexed alike.
            double[] kx = { 2e7, 5e7 }, fx = { 100, 250 }, zx = { 0.02, 0.03 };
            if (pts == 1)
            {
                TXF t = new TXF();
                t.Prefs.MetricUnits = metric;
                t.Modes.XModes = new ModeShape[2];
                for (int i = 0; i < 2; i++)
                    t.Modes.XModes[i] = new ModeShape { Frequency = fx[i], Stiffness = kx[i], Damping = zx[i] };
                t.Modes.YModes = new[] { new ModeShape { Frequency = 180, Stiffness = 3e7, Damping = 0.05 } };
                // The click opens the viewer, and DoEvents lets it appear in OpenForms; Last takes
                // the most recently opened viewer.
                t.menuModeShapes.PerformClick();
                Application.DoEvents();
                return Application.OpenForms.OfType<IxmeLiaViewModes>().Last();
            }
            IxmeLiaViewModes f = new IxmeLiaViewModes();
            // Two X modes, one Y mode, a third count of 0 and pts points; this must precede the
            // indexing below.
            f.SetArrays(2, 1, 0, pts);
            for (int p = 0; p < pts; p++)
            {
                for (int i = 0; i < 2; i++)
                {
                    // At p = 1, mode 1: K = 2e7/2 = 1e7 and flexibility = -1/(2·1e7·0.02) =
                    // -2.5e-6.
                    f.KX[i, p] = kx[i] / (p + 1); f.DX[i, p] = zx[i]; f.ImagX[i, p] = -1 / (2 * f.KX[i, p] * zx[i]);
                }
                f.KY[0, p] = 3e7 / (p + 1); f.DY[0, p] = 0.05; f.ImagY[0, p] = -1 / (2 * f.KY[0, p] * 0.05);
                f.X[p] = 0.1 * p;
            }
            f.FreqX[0] = fx[0]; f.FreqX[1] = fx[1]; f.FreqY[0] = 180;
            // Runs only after every array and frequency is filled.
            f.SortArrays();
            f.MetricUnits = metric;
            f.Show();
            Application.DoEvents();
            return f;
        }

        static T Get<T>(IxmeLiaViewModes f, string name)
        {
            // The name must match a non-public instance field exactly; otherwise GetField yields
            // null and GetValue throws.
            return (T)typeof(IxmeLiaViewModes).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static string[] Rows(IxmeLiaViewModes f)
        {
            return Get<ListBox>(f, "listBox1").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        static string Static(IxmeLiaViewModes f)
        {
            return Get<Label>(f, "lbStaticStiffness").Text;
        }

        [Fact]
        public void ListsXModesAndSeriesStaticStiffness()
        {
            using (IxmeLiaViewModes f = Open(1))
            {
                string[] rows = Rows(f);
                Assert.Equal(3, rows.Length);
                Assert.Equal("All Modes", rows[0]);
                // Mass = K/(2πf)² = 2e7/(628.3)² ≈ 50.7 kg; flexibility = 1/(2Kζ) = 1/(2·2e7·0.02)
                // = 1.25e-6 m/N.
                Assert.Equal("Mode 1  \tFrequency 100 Hz  \tStiffness 2.00E+007 N/m  \tDamping 2.00%  \tMass 5.07E+001 kg  \tFlex. 1.25E-006 m/N", rows[1]);
                Assert.Equal("Mode 2  \tFrequency 250 Hz  \tStiffness 5.00E+007 N/m  \tDamping 3.00%  \tMass 2.03E+001 kg  \tFlex. 3.33E-007 m/N", rows[2]);
                // 1/(1/2e7 + 1/5e7)
                Assert.Equal("Estimated Static Stiffness: 1.43E+007 N/m", Static(f));
            }
        }

        [Fact]
        public void ImperialUnitsConvertRowsAndStaticStiffness()
        {
            using (IxmeLiaViewModes f = Open(0))
            {
                string row = Rows(f)[1];
                // 2e7 N/m ÷ 175.13 ≈ 1.14e5 lbf/in; 50.7 kg ≈ 112 lbm; 1.25e-6 m/N × 175.13 ≈
                // 2.19e-4 in/lbf; 1.43e7 N/m becomes 8.16e4 lbf/in.
                Assert.Contains("Stiffness 1.14E+005 lbf/in", row);
                Assert.Contains("Mass 1.12E+002 lbm", row);
                Assert.Contains("Flex. 2.19E-004 in/lbf", row);
                Assert.Equal("Estimated Static Stiffness: 8.16E+004 lbf/in", Static(f));
            }
        }

        [Fact]
        public void DirectionYListsTheYModes()
        {
            using (IxmeLiaViewModes f = Open(1))
            {
                Get<RadioButton>(f, "radioButton4").PerformClick();
                string[] rows = Rows(f);
                // The "All Modes" row plus the single Y mode.
                Assert.Equal(2, rows.Length);
                // Mass = 3e7/(2π·180)² ≈ 23.5 kg; flexibility = 1/(2·3e7·0.05) ≈ 3.33e-7 m/N.
                Assert.Equal("Mode 1  \tFrequency 180 Hz  \tStiffness 3.00E+007 N/m  \tDamping 5.00%  \tMass 2.35E+001 kg  \tFlex. 3.33E-007 m/N", rows[1]);
                Assert.Equal("Estimated Static Stiffness: 3.00E+007 N/m", Static(f));
            }
        }

        [Fact]
        public void NormalStepsBetweenFileAndMostFlexible()
        {
            using (IxmeLiaViewModes f = Open(1, 2))
            {
                // File #1 is the default; "+" picks file #2, whose stiffness is halved.
                Assert.Contains("Stiffness 2.00E+007", Rows(f)[1]);
                Get<Button>(f, "bnPlus").PerformClick();
                Assert.Equal("#2", Get<Label>(f, "lbNormal").Text);
                Assert.Contains("Stiffness 1.00E+007", Rows(f)[1]);
                // Past the last file comes 0, the most flexible (least stiff) file, here #2.
                Get<Button>(f, "bnPlus").PerformClick();
                // Normal is 0 here, which shows the most flexible file rather than a numbered one.
                Assert.Equal(0, f.Normal);
                Assert.Contains("Stiffness 1.00E+007", Rows(f)[1]);
                ListBox list = Get<ListBox>(f, "listBox1");
                // The selection is changed before the label is read, and the expected text names
                // the file that 0 resolved to.
                list.ClearSelected();
                list.SelectedIndex = 2;
                Assert.Equal("Most Flexible\r\n(File #2)", Get<Label>(f, "lbNormal").Text);
            }
        }

        [Fact]
        public void ExportCopiesTheShownModeRowsAndStaticStiffness()
        {
            using (IxmeLiaViewModes f = Open(1))
            {
                string[] rows = Rows(f);
                // The trailing empty string makes the expected text end with a newline.
                string copied = string.Join(Environment.NewLine, rows[1], rows[2], Static(f), "");
                // A callback that closes a window is handed to CurveFitTests.Next before the
                // click.
                CurveFitTests.Next(w => w.Close());
                Get<Button>(f, "bnExport").PerformClick();
                Assert.Equal(copied, Clipboard.GetText());
                // Z has no modes: nothing is copied.
                Get<RadioButton>(f, "radioButton5").PerformClick();
                CurveFitTests.Next(w => w.Close());
                Get<Button>(f, "bnExport").PerformClick();
                // The clipboard still holds the X export, so the Z export wrote nothing.
                Assert.Equal(copied, Clipboard.GetText());
            }
        }

        [Fact]
        public void SetArraysRejectsBadCounts()
        {
            IxmeLiaViewModes f = new IxmeLiaViewModes();
            // A first count of 1001 and a point count of 0 each return -1, and no arrays are
            // allocated, so SortArrays also returns -1.
            Assert.Equal(-1, f.SetArrays(1001, 0, 0, 1));
            Assert.Equal(-1, f.SetArrays(1, 0, 0, 0));
            Assert.Null(f.KX);
            Assert.Equal(-1, f.SortArrays());
        }
    }
}
