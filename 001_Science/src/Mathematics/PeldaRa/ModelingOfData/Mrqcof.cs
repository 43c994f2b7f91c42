namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	/// <summary>
	/// Summary description for Mrqcof.
	/// </summary>
	internal class Mrqcof
	{// Souce : peldara in C Page 683; make matrix for Marquardt's algorithm.
		public Mrqcof()
		{
		}

		double[,] alpha; // read property.
		public double[,] Alpha
		{
			get { return alpha;} 
		}

		double[] beta; // read property.
		public double[] Beta
		{
			get { return beta;} 
		}

		double chisq; // read property.
		public double Chi2
		{
			get { return chisq; }
		}

		/// <summary>
		/// Builds the curvature matrix alpha, gradient vector beta and chi-square for the fit.
		/// funcs must return the ma partial derivatives followed by the model value at index ma.
		/// </summary>
		public void mrqcof(double[] x, double[] y, double[] sig, int ndata, double[] a,
			bool[] ia, int ma, Function.DoubleDoubleAToDoubleA funcs)
		{
			int i,j,k,l,m;
			int mfit=0;
			double ymod,wt,sig2,dy;
            double[] dyda = new double[ma + 1];
			// mfit counts the parameters being fitted; alpha and beta are packed into their first
			// mfit rows and columns.
			for (j=0;j<ma;j++) if (ia[j]) mfit++;
			this.alpha=new double[ma,ma];
			this.beta=new double[ma];
			for (j=0;j<mfit;j++) 
			{
				for (k=0;k<=j;k++) this.alpha[j,k]=0.0;
				this.beta[j]=0.0;
			}
			this.chisq=0.0;
			for (i=0;i<ndata;i++) 
			{
				dyda=funcs(x[i],a);
				ymod=dyda[ma];
				// Weight 1/sigma^2; a zero sigma gives an infinite weight.
				sig2=1.0/(sig[i]*sig[i]);
				dy=y[i]-ymod;
				for (j=0,l=0;l<ma;l++) 
				{
					if (ia[l]) 
					{
						wt=dyda[l]*sig2;
						// Only the lower triangle is accumulated; the loop at the end mirrors it.
						for (k=0,m=0;m<=l;m++)
							if (ia[m]) this.alpha[j,k++] += wt*dyda[m]; 
						this.beta[j++] += dy*wt;
					}
				}
				this.chisq += dy*dy*sig2; 
			}
			for (j=1;j<mfit;j++) // fill in overall matrix
				for (k=0;k<j;k++) this.alpha[k,j]=this.alpha[j,k]; //symmetric
		}
	}
}
