using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The program's signal processing (TXF.msp). The int arguments mean: start, the index where
	/// the record begins (the record runs to the end of data, a power of two long); form, how a
	/// spectrum is held: 1 magnitudes |X[k]| at data[start+k], 2 complex pairs, re at
	/// data[start+2k] and im at data[start+2k+1]; both for k below half the record length (the
	/// Nyquist bin is dropped); passes, how many times the low-pass runs over the record.
	/// </summary>
	public class SignalProcessing
	{
		/// <summary>
		/// Forward FFT of the real record data[start..], left in data as the spectrum of the given
		/// form; the rest of data keeps what it held.
		/// </summary>
		public void FFT(double[] data, int start, int form)
		{
			int n = data.Length - start;
			double[] re = new double[n];
			double[] im = new double[n];
			for (int i=0; i<n; i++) re[i] = data[start+i];

			Transform(re,im,-1);

			for (int i=0; i<n/2; i++)
			{
				if (form == 1)
				{
					data[start+i] = Math.Sqrt(re[i]*re[i] + im[i]*im[i]);
				}
				else
				{
					data[start+2*i] = re[i];
					data[start+2*i+1] = im[i];
				}
			}
		}

		/// <summary>
		/// Inverse of FFT form 2 (only that form carries phase): data holds the complex pairs of a
		/// real record and becomes that time record.
		/// </summary>
		public void IFFT(double[] data, int form)
		{
			int n = data.Length;
			double[] re = new double[n];
			double[] im = new double[n];
			for (int i=0; i<n/2; i++)
			{
				re[i] = data[2*i];
				im[i] = data[2*i+1];
				if (i > 0)
				{
					re[n-i] = re[i];
					im[n-i] = -im[i];
				}
			}

			Transform(re,im,1);

			for (int i=0; i<n; i++) data[i] = re[i] / n;
		}

		/// <summary>
		/// Low-passes data[0..n-1] below the new Nyquist frequency (a Hamming-windowed sinc, zero
		/// phase) and keeps every factor-th sample in place: data[0..ceil(n/factor)-1] holds the
		/// result. The bar steps once per pass.
		/// </summary>
		public void Decimate(double[] data, int n, int factor, int passes, ProgressBar bar)
		{
			int i, k, m = 4*factor;
			double[] h = new double[m+1];
			double sum = 0.0;
			for (k=0; k<=m; k++)
			{
				double x = Math.PI*k/factor;
				h[k] = (k == 0 ? 1.0 : Math.Sin(x)/x) * (0.54 + 0.46*Math.Cos(Math.PI*k/m));
				sum += (k == 0 ? h[k] : 2.0*h[k]);
			}

			bar.Minimum = 0;
			bar.Maximum = passes;
			bar.Value = 0;

			double[] t = new double[n];
			for (int pass=0; pass<passes; pass++)
			{
				Array.Copy(data,t,n);
				for (i=0; i<n; i++)
				{
					double s = h[0]*t[i];
					for (k=1; k<=m; k++)
					{
						if (i-k >= 0) s += h[k]*t[i-k];
						if (i+k < n) s += h[k]*t[i+k];
					}
					data[i] = s / sum;
				}
				bar.Value = pass+1;
			}

			for (i=0; i*factor<n; i++) data[i] = data[i*factor];
		}

		// In-place radix-2 complex FFT; sign -1 forward, 1 inverse (unscaled).
		static void Transform(double[] re, double[] im, int sign)
		{
			int n = re.Length, i, j, k, len;
			double t;
			for (i=1, j=0; i<n; i++)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1) j ^= bit;
				j ^= bit;
				if (i < j)
				{
					t = re[i]; re[i] = re[j]; re[j] = t;
					t = im[i]; im[i] = im[j]; im[j] = t;
				}
			}

			for (len=2; len<=n; len<<=1)
			{
				double a = sign*2.0*Math.PI/len;
				for (i=0; i<n; i+=len)
				{
					for (k=0; k<len/2; k++)
					{
						double wr = Math.Cos(a*k), wi = Math.Sin(a*k);
						int p = i+k, q = i+k+len/2;
						double tr = re[q]*wr - im[q]*wi, ti = re[q]*wi + im[q]*wr;
						re[q] = re[p] - tr;
						im[q] = im[p] - ti;
						re[p] += tr;
						im[p] += ti;
					}
				}
			}
		}
	}
}
