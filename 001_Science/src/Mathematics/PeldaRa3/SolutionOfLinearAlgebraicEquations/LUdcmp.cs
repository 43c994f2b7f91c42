namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations {
	using System;

	/// <summary>
	/// LU decomposition with implicit (row-scaled) partial pivoting of a square matrix a, which is
	/// copied and left unchanged. lu holds U on and above the diagonal and L (unit diagonal not
	/// stored) below it, for the row-permuted a. indx[k] is the row swapped with row k at step k;
	/// d is +1 or -1 for an even or odd number of swaps. A zero pivot is replaced by TINY, so a
	/// singular matrix still gives (very large) solutions; det() is then exactly zero.
	/// </summary>
	public class LUdcmp {
		private int n;
		private double [,] lu;
		private int [] indx;
		private double d;
		private bool singular;
		private double [,] aref;
		private const double TINY=1.0e-40;

		public double [,] LU { get {return lu;} }
		public int [] RowPermutation { get {return indx;} }
		public double Sign { get {return d;} }

		public LUdcmp (double [,] a) {
			n=a.GetLength(0);
			aref=a;
			lu=(double [,])a.Clone();
			indx=new int[n];
			double [] vv=new double[n];
			d=1.0;
			for (int i=0;i<n;i++) {
				double big=0.0;
				for (int j=0;j<n;j++) big=Math.Max(big,Math.Abs(lu[i,j]));
				// An all-zero row gets scale 1; its zero pivot is caught below.
				vv[i]=(big==0.0 ? 1.0 : 1.0/big);
			}
			for (int k=0;k<n;k++) {
				double big=0.0;
				int imax=k;
				for (int i=k;i<n;i++) {
					double temp=vv[i]*Math.Abs(lu[i,k]);
					// With >, a tie keeps the earlier row.
					if (temp>big) { big=temp; imax=i; }
				}
				if (k!=imax) {
					for (int j=0;j<n;j++) {
						double temp=lu[imax,j];
						lu[imax,j]=lu[k,j];
						lu[k,j]=temp;
					}
					d=-d;
					vv[imax]=vv[k];
				}
				indx[k]=imax;
				if (lu[k,k]==0.0) { singular=true; lu[k,k]=TINY; }
				for (int i=k+1;i<n;i++) {
					double temp=lu[i,k]/=lu[k,k];
					for (int j=k+1;j<n;j++) lu[i,j]-=temp*lu[k,j];
				}
			}
		}

		/// <summary>
		/// Solves A.x=b; b and x may be the same array.
		/// </summary>
		public void solve(double [] b, double [] x) {
			for (int i=0;i<n;i++) x[i]=b[i];
			new Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Lubksb().lubksb(lu,indx,x);
		}

		/// <summary>
		/// Solves A.X=B column by column.
		/// </summary>
		private void solve(double [,] b, double [,] x) {
			int m=b.GetLength(1);
			double [] xx=new double[n];
			for (int j=0;j<m;j++) {
				for (int i=0;i<n;i++) xx[i]=b[i,j];
				solve(xx,xx);
				for (int i=0;i<n;i++) x[i,j]=xx[i];
			}
		}

		/// <summary>
		/// Returns the inverse of A, solving A.X=I.
		/// </summary>
		public double [,] inverse() {
			double [,] ainv=new double[n,n];
			for (int i=0;i<n;i++) ainv[i,i]=1.0;
			solve(ainv,ainv);
			return ainv;
		}

		/// <summary>
		/// Determinant: the sign of the permutation times the product of the pivots.
		/// </summary>
		public double det() {
			if (singular) return 0.0;
			double dd=d;
			for (int i=0;i<n;i++) dd*=lu[i,i];
			return dd;
		}

		/// <summary>
		/// One step of iterative improvement of a solution x of A.x=b: solves A.δ=A.x-b with the
		/// residual formed from the original matrix, and subtracts δ from x.
		/// </summary>
		public void mprove(double [] b, double [] x) {
			new Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Mprove().mprove(aref,lu,indx,b,x);
		}
	}
}
