/*
 * Checks SignalProcessing on synthetic sines: an in-place FFT and a decimation that reports to a
 * progress bar.
 */
using System;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class MspTests
    {
        [Fact]
        public void FftOfSineLeavesItsMagnitudeInItsBin()
        {
            double[] d = new double[TXF.FFT_SIZE];
            for (int i = 0; i < d.Length; i++) d[i] = 3.0 * Math.Sin(2 * Math.PI * 100 * i / d.Length);
            new SignalProcessing().FFT(d, 0, 1);
            // A sine of amplitude 3 with exactly 100 cycles puts 3·N/2 in bin 100 and leaves its
            // neighbours and bin 0 near zero.
            Assert.Equal(3.0 * d.Length / 2, d[100], 6);
            Assert.True(d[99] < 1e-6 && d[101] < 1e-6 && d[0] < 1e-6);
        }

        [Fact]
        public void DecimateKeepsTheLowToneAndDropsTheHighOne()
        {
            int n = 1001;
            double[] d = new double[n];
            for (int i = 0; i < n; i++) d[i] = Math.Sin(2 * Math.PI * 0.01 * i) + Math.Sin(2 * Math.PI * 0.4 * i);
            ProgressBar bar = new ProgressBar();
            // With factor 4 the 0.01 tone becomes 0.04 cycles per output point, while 0.4 lies
            // above the new limit of 0.125 and must be removed.
            new SignalProcessing().Decimate(d, n, 4, 2, bar);
            // ceil(1001/4) = 251 points; away from the ends each is the low tone at 4*j.
            for (int j = 10; j < 241; j++) Assert.Equal(Math.Sin(2 * Math.PI * 0.04 * j), d[j], 0.01);
            // The bar ends at 2, the fourth argument passed to Decimate.
            Assert.Equal(2, bar.Value);
        }
    }
}
