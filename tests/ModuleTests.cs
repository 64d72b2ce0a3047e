/*
 * Checks the modules' CalcRelFRF routines, which combine chosen FRF series into one relative FRF,
 * along with the lobing plot name lookups and the force model. Series gives twelve four-bin series
 * whose values identify both their series and their bin. Bands gives band limits. Every expected
 * sum can therefore be traced by hand to the series, weight and bins behind it. Near compares
 * whole arrays to nine decimal places.
 */
using System;
using Xunit;

namespace IxmeLia.Tests
{
    public class ModuleTests
    {
        // Series s holds +(10s + i) for even s (real parts) and -(10s + i) for odd s (imaginary).
        static MaxPlotSeries[] Series()
        {
            // The twelve series form six real and imaginary pairs, pair k being series 2k and
            // 2k+1; series 6 holds 60 to 63 and series 7 holds -70 to -73.
            MaxPlotSeries[] s = new MaxPlotSeries[12];
            for (int n = 0; n < 12; n++)
            {
                s[n] = new MaxPlotSeries { YData = new double[4] };
                for (int i = 0; i < 4; i++)
                    s[n].YData[i] = (n % 2 == 0 ? 1 : -1) * (10 * n + i);
            }
            return (s);
        }

        // Band 0 covers bins 1..2 and band 1 all bins (FreqRes 2, FRF_SIZE 4).
        static StabilityParams Bands()
        {
            StabilityParams sp = new StabilityParams();
            // At FreqRes 2, band 0 from 2 to 4 means bins 1 and 2, so a series clamped to it
            // repeats bin 1 below and bin 2 above: series 0 becomes 1, 1, 2, 2.
            sp.FreqMin[0] = 2;
            sp.FreqMax[0] = 4;
            sp.FreqMin[1] = 0;
            sp.FreqMax[1] = 100;
            return (sp);
        }

        static void Near(double[] expected, double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 9);
        }

        [Fact]
        public void BladeAddsTiltWeightedToolAndWorkpieceSeries()
        {
            StabilityParams sp = Bands();
            // RelFRF 0 and 3 select the tool X pair (series 0 and 1) and the workpiece X pair
            // (series 6 and 7).
            sp.RelFRF[0] = 1;
            sp.RelFRF[3] = 1;
            MaxPlotSeries re = new MaxPlotSeries { YData = new double[] { 1, 1, 1, 1 } };
            MaxPlotSeries im = new MaxPlotSeries { YData = new double[4] };
            // X': tool X weighted cos(60) = 0.5 and clamped to bins 1..2, plus workpiece X.
            Assert.True(ModuleBlade.CalcRelFRF(0, new TxfParams(), null, new CutParams { SturzBeta = 60 }, sp, 2.0, Series(), 0, re, im, 4));
            // In bin 0, series 0 clamped gives 1, halved to 0.5, and series 6 adds its 60.
            Near(new double[] { 1 + 0.5 + 60, 1 + 0.5 + 61, 1 + 1 + 62, 1 + 1 + 63 }, re.YData);
            // The imaginary parts carry the same weighting: series 1 clamped gives -11, -11, -12,
            // -12, halved to -5.5, -5.5, -6, -6, plus series 7.
            Near(new double[] { -5.5 - 70, -5.5 - 71, -6 - 72, -6 - 73 }, im.YData);
            // A default StabilityParams has no RelFRF flag set, and the call then reports false.
            Assert.False(ModuleBlade.CalcRelFRF(0, null, null, new CutParams(), new StabilityParams(), 2.0, Series(), 0, re, im, 4));
        }

        [Fact]
        public void ThinWallProjectsWorkpieceFeedAndPerpendicularOnTheCutDirection()
        {
            StabilityParams sp = Bands();
            sp.RelFRF[1] = 1;
            sp.RelFRF[2] = 1;
            sp.RelFRF[3] = 1;
            MaxPlotSeries re = new MaxPlotSeries(), im = new MaxPlotSeries();
            // Num 1 takes tool Y (series 2, 3) and turns -30 degrees by 90: cos 0.5, sin s.
            ModuleThinWall.CalcRelFRF(1, new TxfParams(), null, new CutParams { CutDirection = -30 }, sp, 2.0, Series(), 0, re, im, 4);
            double s = Math.Sqrt(0.75);
            // In bin 0, series 2 clamped to band 0 gives 21, series 4 weighted by the cosine 0.5
            // gives 20, and series 6 weighted by the sine s gives 60s.
            Near(new double[] { 21 + 20 + 60 * s, 21 + 20.5 + 61 * s, 22 + 21 + 62 * s, 22 + 21.5 + 63 * s }, re.YData);
            Near(new double[] { -31 - 25 - 70 * s, -31 - 25.5 - 71 * s, -32 - 26 - 72 * s, -32 - 26.5 - 73 * s }, im.YData);
        }

        [Fact]
        public void TrochoidalAddsTwoEnabledGroupsAndSubtractsTwiceTheThird()
        {
            StabilityParams sp = Bands();
            sp.FreqMin[2] = 6;
            sp.FreqMax[2] = 2;
            sp.RelFRF[0] = 1;
            sp.RelFRF[2] = 1;
            sp.RelFRF[4] = 1;
            sp.Symmetric = 1;
            TxfChannel[] ch = new TxfChannel[6];
            for (int i = 0; i < 6; i++)
                ch[i] = new TxfChannel { Enable = 1 };
            MaxPlotSeries re = new MaxPlotSeries(), im = new MaxPlotSeries();
            // Symmetric 1 turns Num 1 into 0: series 0 + series 4 - 2 * series 8, the last with an
            // inverted band that collapses onto bin 1.
            Assert.True(ModuleTrochoidal.CalcRelFRF(1, new TxfParams(), ch, new CutParams(), sp, 2.0, Series(), 0, re, im, 4));
            // In bin 0, series 0 clamped gives 1 and series 4 gives 40; series 8 taken at bin 1 is
            // 81, doubled to 162 and subtracted in every bin.
            Near(new double[] { 1 + 40 - 162, 1 + 41 - 162, 2 + 42 - 162, 2 + 43 - 162 }, re.YData);
            // Series 9 at bin 1 is -91, so subtracting twice it adds 182.
            Near(new double[] { -11 - 50 + 182, -11 - 51 + 182, -12 - 52 + 182, -12 - 53 + 182 }, im.YData);
            // Disabling channel 4 drops the subtracted group; re is reused yet the result is not
            // added to the old one: 1+40, 1+41, 2+42, 2+43.
            ch[4].Enable = 0;
            ModuleTrochoidal.CalcRelFRF(1, new TxfParams(), ch, new CutParams(), sp, 2.0, Series(), 0, re, im, 4);
            Near(new double[] { 41, 42, 44, 45 }, re.YData);
        }

        [Fact]
        public void LobingPlotLookupsTakeTheFirstMatchElseTheFirstEntry()
        {
            ModuleBase b = new ModuleBase();
            // The lookup is case-sensitive: "mrr plot" matches nothing and falls back to the first
            // entry, 28, the DOC plot.
            Assert.Equal(30, b.GetLobingPlotNumber("MRR Plot"));
            Assert.Equal(28, b.GetLobingPlotNumber("mrr plot"));
            Assert.Equal("DOC (Ap) Plot", b.GetLobingPlotName(28));
            // Called through ModuleBase references, the blade and trochoidal modules still answer
            // with their own numbers, such as 70 and 71.
            ModuleBase blade = new ModuleBlade();
            Assert.Equal(70, blade.GetLobingPlotNumber("Axial MRR Plot"));
            Assert.Equal("Axial Power Plot", blade.GetLobingPlotName(71));
            ModuleBase troch = new ModuleTrochoidal();
            // The trochoidal table keeps the base DOC entry at 28 alongside its own 60.
            Assert.Equal(28, troch.GetLobingPlotNumber("DOC (Ap) Plot"));
            Assert.Equal("WOC (Ae) Plot", troch.GetLobingPlotName(60));
        }

        [Fact]
        public void ForceModelScalesByWidthExceptForProfileCuts()
        {
            ToolParams t = new ToolParams { CutDiameter = 0.01 };
            // Null cut parameters and a profile cut give the same value, -2.5e-6.
            Assert.Equal(-2.5e-6, ModuleBase.ForceModel(200000, 1, 0.5, t, null), 15);
            Assert.Equal(-2.5e-6, ModuleThinWall.ForceModel(200000, 1, 0.5, t, new CutParams { CutType = CutModel.Profile }), 15);
            // A non-profile cut 0.002 wide gives five times that, -1.25e-5, the same factor as the
            // 0.01 diameter over the 0.002 width.
            Assert.Equal(-1.25e-5, ModuleThinWall.ForceModel(200000, 1, 0.5, t, new CutParams { CutType = 1, WidthOfCut = 0.002 }), 15);
        }
    }
}
