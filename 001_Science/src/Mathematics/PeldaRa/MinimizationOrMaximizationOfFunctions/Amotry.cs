using Science.Mathematics.PeldaRa;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	///		Amotry の概要の説明です。
	/// </summary>
	class Amotry
	{
		public Amotry()
		{

		}

		/// <summary>
		/// Extrapolates by the factor fac through the face of the simplex across from the highest point,
		/// and replaces the highest point if the trial point is better.
		/// </summary>
		/// <param name="p">double[nplus1][n], a simplex stored in p in fashion of p[] as vertex, p[n+1][]
		/// as dims.</param>
		/// <param name="y">values of the search target function stored in y[nplus1]</param>
		/// <param name="psum">sum of dims along each dim p[][i]</param>
		/// <param name="ndim">number of dimensions</param>
		/// <param name="dele">the function object</param>
		/// <param name="ihi">the dim number of the highest point(the maximum)</param>
		/// <param name="fac">double, the coefficient of the reflection</param>
		/// <returns>the function value at the trial point</returns>
		public double amotry(double[,] p, double[] y, double[] psum, int ndim,
			Science.Mathematics.Function.DoubleAToDouble dele, int ihi, double fac)
		{
			int j;
			double fac1,fac2,ytemp;
			double[] ptemp=new double[ndim];

			// The trial point is psum * fac1 - p[ihi] * fac2. Since psum / ndim includes p[ihi],
			// this comes to centroid * (1 - fac) + p[ihi] * fac over the other vertices. fac = -1
			// reflects, 2 stretches, 0.5 contracts.
			fac1=(1.0-fac)/ndim;
			fac2=fac1-fac;//using inverted facter to reflect the opposite point, seek for.
			for (j=0; j<ndim; j++) ptemp[j]=psum[j]*fac1-p[ihi, j]*fac2;
			//ytemp is the function value at the trial point
			ytemp=dele.Invoke(ptemp);
			if (ytemp<y[ihi])
			{ //a better point found
				y[ihi]=ytemp;
				for (j=0; j<ndim; j++) 
				{
					// psum is kept as the column sum of p, so it must be updated whenever a vertex
					// is replaced.
					psum[j] += ptemp[j]-p[ihi, j];
					p[ihi, j]=ptemp[j];
				}
			}
			return ytemp;
		}
	}
}
