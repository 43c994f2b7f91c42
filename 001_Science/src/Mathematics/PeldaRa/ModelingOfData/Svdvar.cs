namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	/// <summary>
	/// Summary description for Svdvar.
	/// </summary>
	internal class Svdvar
	{// Source : peldara in C page 669.
		public Svdvar()
		{
		}

		private double[,] cvm; // read property; Diagonal elements are variances of parameters.
		public double[,] Covariance
		{
			get { return cvm;}
		}

		/// <summary>
		/// Builds the covariance matrix cvm = V diag(1/w^2) V^T from the SVD factors v and w, all
		/// of size ma.
		/// </summary>
		public void svdvar(double[,] v, int ma, double[] w)
		{
			int k, j, i;
			double sum;
			            
			double[] wti=new double[ma];

            cvm = new double[ma,ma];
			for (i=0;i<ma;i++) 
			{
				wti[i]=0.0;
				// A zero singular value contributes nothing instead of dividing by zero.
				if (w[i] != 0.0) wti[i]=1.0/(w[i]*w[i]);
			}
			for (i=0;i<ma;i++) 
			{
				for (j=0;j<=i;j++) 
				{
					sum=0.0;
					for (k=0;k<ma;k++)
						sum += v[i,k]*v[j,k]*wti[k];
				    // Only the lower triangle is summed and mirrored, since the result is
				    // symmetric.
				    this.cvm[i,j] = this.cvm[j,i] =sum;
				}
			}
		}
	}
}
