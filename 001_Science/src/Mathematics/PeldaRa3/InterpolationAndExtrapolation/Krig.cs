/*
 * Ordinary kriging over npt scattered points in ndim dimensions. The constructor fills an
 * (npt+1)-square matrix with variogram values between point pairs, bordered by ones with a zero
 * corner. It LU-factors this matrix once and solves it against the data padded with a trailing
 * zero, giving yvi. interp then needs only the variogram from the query to each point plus a final
 * 1, dotted with yvi. The error overload reuses the vstar that interp leaves behind.
 */
namespace Science.Mathematics.PeldaRa3.InterpolationAndExtrapolation {
	using System;
	using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;

	/// <summary>
	/// Summary description for Krig.
	/// </summary>
	public class Krig {
		public Krig(double [,] xx, double [] yy, Powvargram vargram, double [] err) {
			x=xx;
			vgram=vargram;
			npt=xx.GetLength(0);
			ndim=xx.GetLength(1);
			dstar=new double[npt+1];
			vstar=new double[npt+1];
			v=new double[npt+1,npt+1];
			y=new double[npt+1];
			yvi=new double[npt+1];

			double temp;
			for (int i=0;i<npt;i++) {
				y[i]=yy[i];
				for (int j=i;j<npt;j++) 
					v[j,i]=v[i,j]=temp=vgram.powvargram(rdist(x,i,j));
				v[i,npt]=v[npt,i]=temp=1.0d;
			}
			v[npt, npt] = y[npt] = temp = 0.0d;
			if (err!=null)
				for (int i=0;i<npt;i++) v[i,i] -= Function.SQR(err[i]);
			vi=new LUdcmp(v);
			vi.solve(y,yvi);
		}

		public double interp(double [] xstar) {
			for (int i=0;i<npt;i++) 
				vstar[i]=vgram.powvargram(rdist(xstar,x,i));
			vstar[npt]=1.0d;
			lastval=0.0d;
			for (int i=0;i<=npt;i++) lastval +=yvi[i]*vstar[i];
			return lastval;
		}

		public double interp(double [] xstar, ref double esterr) {
			lastval=interp(xstar);
			vi.solve(vstar, dstar);
			lasterr=0.0d;
			for (int i=0;i<=npt;i++) lasterr += dstar[i]*vstar[i];
			// Rounding can push the sum slightly below zero, so it is clamped at 0 before the
			// square root.
			esterr=lasterr=Math.Sqrt(Math.Max(0.0,lasterr));
			return lastval;
		}

		private double rdist(double [,] x1, int a, int b) {
			double dist=0.0d;
			for (int j=0;j<ndim;j++) dist +=Function.SQR(x1[a,j]-x1[b,j]);
			return Math.Sqrt(dist);
		}

		private double rdist(double [] x1, double [,] x2, int a) {
			double dist=0.0d;
			for (int j=0;j<ndim;j++) dist +=Function.SQR(x1[j]-x2[a,j]);
			return Math.Sqrt(dist);
		}

		private double [,] x;
		Powvargram vgram;
		private int ndim;
		private int npt;
		private double lastval;
		private double lasterr;
		private double [] y;
		private double [] dstar;
		private double [] vstar;
		private double [] yvi;
		private double [,] v;
		private LUdcmp vi;
	}
}
