namespace Science.Mathematics.PeldaRa.Eigensystems
{
	/// <summary>
	/// Reorders eigenvalues and eigenvectors so that the eigenvalues are in decreasing order.
	/// The eigenvalues are overwritten in d, the eigenvectors being returned in v.
	/// </summary>
	internal class Eigsrt
	{
		#region Class attributes

		private double[] eigenvalues;
		private double[,] eigenvectors;

		#endregion

		#region Class constructors

		public Eigsrt()
		{
		}

		#endregion

		#region Class methods

		public double[] Eigenvalues
		{
			get
			{
				return eigenvalues;
			}
		}

		public double[,] Eigenvectors
		{
			get
			{
				return eigenvectors;
			}
		}

		/// <summary>
		/// Selection sort. d is sorted in place into decreasing order, and the columns of v are
		/// swapped along with it, so column i stays paired with d[i]. v must be at least n by n.
		/// </summary>
		public void eigsrt(double[] d, double[,] v)
		{
			int n = d.Length;
			eigenvalues = new double[n];
			eigenvectors = new double[n,n];
			
			int k, i, j;

			for(i = 0; i < n-1; i++)
			{
				double p = d[k=i];
				for(j = i+1; j < n; j++)
					if(d[j] >= p)
						p = d[k=j];
				if(k != i)
				{
					d[k] = d[i];
					d[i]= p;
					for(j = 0; j < n; j++)
					{
						p = v[j, i];
						v[j, i]= v[j, k];
						v[j, k] = p;
					}
				}
			}
			// The properties now refer to the caller's own arrays, sorted in place; the arrays
			// allocated above are discarded.
			eigenvalues = d;
			eigenvectors = v;
		}

		#endregion
	}
}
