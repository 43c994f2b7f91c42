using System;
using Science.Mathematics.PeldaRa.IntegrationOfFunctions;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	/// <summary>
	/// Endpoint corrections for the integral of h(t) exp(i w t) over [a,b] computed from the DFT
	/// of M+1 samples spaced delta apart, with cubic interpolation: inside, each interval uses the
	/// four nodes around it; the first and last intervals use the four end nodes. The integral is
	/// delta exp(i w a) (W(theta) DFT + correction), theta = w delta. CorrectionFactor is W and
	/// CorrelationReal, CorrelationImaginary the correction, from endpts = h0..h3, h(M-3)..h(M).
	/// </summary>
	class Dftcor
	{
		const int NGAUSS = 24;
		double corfac, corre, corim;

		public Dftcor()
		{
		}

		public double CorrectionFactor { get { return corfac; } }
		public double CorrelationReal { get { return corre; } }
		public double CorrelationImaginary { get { return corim; } }

		public void dftcor(double w, double delta, double a, double b, double[] endpts)
		{
			double theta = w * delta;
			double[] s = new double[NGAUSS];
			double[] wg = new double[NGAUSS];
			new Gauleg().gauleg(0.0, 1.0, s, wg, NGAUSS);
			double[] centred = { -1.0, 0.0, 1.0, 2.0 };
			double[] oneSided = { 0.0, 1.0, 2.0, 3.0 };
			// W: the centred cubic weight of one node, summed over the four intervals it serves.
			double wr = 0.0, wi = 0.0, re, im;
			for (int m = 0; m < 4; m++) {
				integral(centred, m, 1 - m, theta, s, wg, out re, out im);
				wr += re;
				wi += im;
			}
			corfac = wr;
			// alpha_j: the one-sided first interval, less the centred intervals at or below 0 that
			// W counts for node j but that do not exist.
			double[] ar = new double[4], ai = new double[4];
			for (int j = 0; j < 4; j++) {
				integral(oneSided, j, 0, theta, s, wg, out ar[j], out ai[j]);
				for (int m = j + 1; m < 4; m++) {
					integral(centred, m, j - m + 1, theta, s, wg, out re, out im);
					ar[j] -= re;
					ai[j] -= im;
				}
			}
			// At the upper end the corrections are the conjugates, mirrored, times exp(i w (b-a)).
			double cl = 0.0, sl = 0.0, cr = 0.0, sr = 0.0;
			for (int j = 0; j < 4; j++) {
				cl += ar[j] * endpts[j];
				sl += ai[j] * endpts[j];
				cr += ar[j] * endpts[7 - j];
				sr -= ai[j] * endpts[7 - j];
			}
			double cosb = Math.Cos(w * (b - a)), sinb = Math.Sin(w * (b - a));
			corre = cl + cosb * cr - sinb * sr;
			corim = sl + sinb * cr + cosb * sr;
		}

		// The integral over s in [0,1] of L_m(s) exp(i theta (s + shift)), L_m the Lagrange basis
		// polynomial of node m for the given nodes.
		private static void integral(double[] nodes, int m, int shift, double theta, double[] s, double[] wg, out double re, out double im)
		{
			re = im = 0.0;
			for (int g = 0; g < s.Length; g++) {
				double l = 1.0;
				for (int k = 0; k < 4; k++)
					if (k != m) l *= (s[g] - nodes[k]) / (nodes[m] - nodes[k]);
				re += wg[g] * l * Math.Cos(theta * (s[g] + shift));
				im += wg[g] * l * Math.Sin(theta * (s[g] + shift));
			}
		}
	}
}
