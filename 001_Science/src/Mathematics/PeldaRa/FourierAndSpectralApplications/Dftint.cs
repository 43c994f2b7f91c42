/*
 * Samples func at M + 1 = 65 even steps on [a, b], zero-pads the samples to NDFT = 1024 values and
 * runs realft on them in place. These fields persist, so a later call with the same a and b reuses
 * them. For each w, polint interpolates six neighbouring bins at the fractional bin en, and
 * dftcor's factor and its corrections from endpts are applied. A rotation by w*a, scaled by delta,
 * then sets CosineIntegration and SineIntegration.
 */
using System;
using Science.Mathematics.PeldaRa.InterpolationAndExtrapolation;
using Science.Mathematics.PeldaRa.FastFourierTransform;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications {
	class Dftint	{
		int M = 64, NDFT = 1024, MPOL = 6;
		int init = 0;
		double aold = -1.0e30, bold = -1.0e30, TWOPI = 6.283185307179586;
		double[] data = new double[1024];
		double[] endpts = new double[8];
		double cosint, sinint;
		double delta;

		public Dftint(){

		}

		public double CosineIntegration {
			get{
				return cosint;
			}
		}

		public double SineIntegration {
			get{
				return sinint;
			}
		}

		public void dftint(Function.DoubleToDouble func, double a, double b, double w){
			double c, corfac, corre, corry, en, s, serr, sery;
			double sdft, sory;
			int k, l;
			Dftcor dftcor = new Dftcor();
			Polint polint = new Polint();
			Realft realft = new Realft();
			double[] bessjs = new double[MPOL];
			double[] bessys = new double[MPOL];
			double[] spec = new double[MPOL];
			if(init != 1 || a != aold || b != bold){
				init = 1;
				aold = a;
				bold = b;
				delta = (b-a)/M;
				for(k = 0; k < M+1; k++) data[k] = func.Invoke(a + k*delta);
				for(k = M+1; k < NDFT; k++) data[k] = 0.0;
				// Taken before realft overwrites data: endpts gets samples 0 to 3 and M-3 to M.
				for(k = 0; k < 4; k++){
					endpts[k] = data[k];
					endpts[k+4] = data[M-3+k];
				}
				realft.realft(data, (ulong)NDFT, 1);
				data[1] = 0.0;
			}
			en = w*delta*NDFT/TWOPI+1.0;
			// For example, en = 10.4 gives l = 8 and bins 8 to 13; the clamp to 1..507 keeps 2*l-1
			// within index 1023.
			l = Math.Min(Math.Max((int)(en-0.5*MPOL+1.0), 1), NDFT/2-MPOL+1);
			for(k = 0; k < MPOL; k++, l++){
				bessjs[k] = data[2*l-2];
				bessys[k] = data[2*l-1];
				spec[k] = l;
			}
			polint.polint(spec, bessjs, MPOL, en);
			sdft = polint.Y;
			serr = polint.Error;
			polint.polint(spec, bessys, MPOL, en);
			sory = polint.Y;
			sery = polint.Error;
			dftcor.dftcor(w, delta, a, b, endpts);
			corfac = dftcor.CorrectionFactor;
			corry = dftcor.CorrelationImaginary;
			corre = dftcor.CorrelationReal;
			sdft *= corfac;
			sory *= corfac;
			sdft += corre;
			sory += corry;
			c = delta*Math.Cos(w*a);
			s = delta*Math.Sin(w*a);
			cosint = c*sdft-s*sory;
			sinint = s*sdft+c*sory;
		}
	}
}
