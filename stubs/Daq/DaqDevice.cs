// STAND-IN: the data-acquisition device behind TXF.NewDAQ (an acquisition module or a sound card)
// can't be had here. This plain stand-in, written from its callers only, stands in for the device
// and for a person tapping: every armed record is computed from the settings it was given.
using System;

namespace Daq
{
    /// <summary>
    /// A four-channel acquisition device. Start arms one record of Samples points at Frequency;
    /// when triggered (TrigUsed 1), channel 0 holds a short hammer pulse after TrigPreSamples
    /// points and channel 1 the response of one damped mode to it, with a little noise. The tap's
    /// strength varies from tap to tap (a pseudo-random factor from a fixed seed), and now and
    /// then a tap is too soft. Every channel carries a small DC level and is clipped at the full
    /// scale of its range code. RecordReady turns true once the record has been taken (after a
    /// tap interval when triggered).
    /// </summary>
    public class DaqDevice
    {
        public int ModuleType = 1;
        public double Frequency;
        public uint Samples;
        public int Looping, TrigUsed, TrigSource, TrigRange, TrigPreSamples;
        public double TrigLevel;
        public int[] ChanRange = new int[4];
        public double[] DCOffset = new double[4];

        // Full scale (V) of range codes 0..7, the most sensitive first.
        static readonly double[] FullScale = { 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0, 10.0 };
        static readonly double[] DCLevel = { 0.004, -0.003, 0.0, 0.0 };
        // The tap: a half-sine pulse (V, s), short enough that its spectrum has no zero below 20 kHz
        // (noise would swamp the FRF there); the mode (Hz, damping ratio) and its gain (1/s);
        // a person taps every TapInterval seconds.
        const double PulseVolts = 0.6, PulseTime = 0.00005, ModeFreq = 1000.0, ModeDamping = 0.02;
        const double RespGain = 4000.0, TapInterval = 0.5;
        // A tap is 0.6 to 1.4 times PulseVolts, one in SoftTaps only SoftFactor of it (the first
        // at the 12th tap); the response carries uniform noise of +-Noise (V).
        const double SoftFactor = 0.001, Noise = 0.0005;
        const int SoftTaps = 10;
        readonly Random taps = new Random(6), noise = new Random(1);

        bool connected;
        double[][] record;
        DateTime readyAt = DateTime.MaxValue;

        public bool IsConnected { get { return (connected); } }

        /// <summary>
        /// True once the armed record is complete.
        /// </summary>
        public bool RecordReady { get { return (DateTime.Now >= readyAt); } }

        public int Connect(string name, out string message)
        {
            connected = true;
            message = "";
            return (0);
        }

        public int GetSerialNumber()
        {
            return (1);
        }

        /// <summary>
        /// The next less sensitive range; returns 1, leaving the range, when there is none.
        /// </summary>
        public int GetLargerRange(int range, out int larger)
        {
            larger = range;
            if (range + 1 >= FullScale.Length) return (1);
            larger = range + 1;
            return (0);
        }

        public int GetLargestRange()
        {
            return (FullScale.Length - 1);
        }

        public void StopNow()
        {
            readyAt = DateTime.MaxValue;
        }

        /// <summary>
        /// The stand-in has no simultaneous-sampling module to configure.
        /// </summary>
        public int ConfigureSimModule(bool a, bool b)
        {
            return (0);
        }

        public int Setup()
        {
            return ((Frequency > 0.0 && Samples > 0) ? 0 : 1);
        }

        /// <summary>
        /// Arms one record; fails (1) when not connected. Trigger source and level are not
        /// simulated: the tap starts right after the pre-trigger points.
        /// </summary>
        public int Start()
        {
            if (!connected) return (1);

            int n = (int)Samples, i, j;
            double dt = 1.0 / Frequency;
            int np = Math.Max(1, (int)(PulseTime * Frequency + 0.5));
            double w = 2.0 * Math.PI * ModeFreq, wd = w * Math.Sqrt(1.0 - ModeDamping * ModeDamping);
            double[] pulse = new double[np];
            double tap = (TrigUsed != 1) ? 0.0 : (taps.Next(SoftTaps) == 0) ? SoftFactor : 0.6 + 0.8 * taps.NextDouble();
            for (j = 0; j < np; j++) pulse[j] = tap * PulseVolts * Math.Sin(Math.PI * (j + 0.5) / np);

            record = new double[4][];
            for (int ch = 0; ch < 4; ch++) record[ch] = new double[n];
            for (i = TrigUsed == 1 ? TrigPreSamples : n; i < n; i++)
            {
                int m = i - TrigPreSamples;
                if (m < np) record[0][i] = pulse[m];
                // The response: the pulse convolved with the mode's impulse response.
                for (j = 0; j < np && j <= m; j++)
                {
                    double t = (m - j) * dt;
                    record[1][i] += pulse[j] * dt * RespGain * Math.Exp(-ModeDamping * w * t) * Math.Sin(wd * t);
                }
            }
            for (i = 0; i < n; i++) record[1][i] += Noise * (2.0 * noise.NextDouble() - 1.0);
            for (int ch = 0; ch < 4; ch++)
            {
                double fs = FullScale[ChanRange[ch]];
                for (i = 0; i < n; i++) record[ch][i] = Math.Max(-fs, Math.Min(fs, record[ch][i] + DCLevel[ch]));
            }

            readyAt = DateTime.Now.AddSeconds(n * dt + (TrigUsed == 1 ? TapInterval : 0.0));
            return (0);
        }

        public void GetChannelData(int ch, out double[] data)
        {
            data = (double[])record[ch].Clone();
        }
    }
}
