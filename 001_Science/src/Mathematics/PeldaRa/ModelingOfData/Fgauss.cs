using System;

namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	class Fgauss
	{

		double y;

		/// <summary>
		/// The value of the sum of Gaussians computed by the last call of fgauss.
		/// </summary>
		public double Y
		{
			get
			{
				return y;
			}
		}

		public Fgauss()
		{

		}
		/// <summary>
		/// Evaluates a sum of Gaussians at x and the derivatives with respect to each coefficient.
		/// The value itself is available through Y afterwards.
		/// </summary>
		/// <param name="x">double, the variable</param>
		/// <param name="a">double[] array, the coefficients</param>
		/// <param name="dyda">double[] array, the returned derivative of function respect to each coefficient</param>
		/// <param name="na">int, the size of the vector space, i.e. the dimension of double[] a</param>
		public void fgauss(double x,double[] a,double[] dyda,int na)
		{
			y = 0;

			// The coefficients come in groups of three: amplitude, centre and width. na must be a
			// multiple of 3, otherwise a[i+2] runs past the end.
			for (int i=0; i<na-1; i += 3)
			{
				double fac,ex,arg2;

				// A zero width a[i+2] divides by zero.
				arg2 = (x - a[i+1])/a[i+2];//x is translated by a[i+1] and scaled by a[i+2]

				ex = Math.Exp(-arg2*arg2);//for Gaussian distribution
				fac = a[i]*ex*2*arg2;
				y = y + a[i]*ex;
				dyda[i] = ex;
				// With fac = 2 a ex arg2, the derivatives are a exp(-arg2^2) taken with respect to
				// the centre and the width.
				dyda[i+1] = fac/a[i+2];
				dyda[i+2] = fac*arg2/a[i+2];
			}
		}

	}
}
