namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations {
	using System;

	/// <summary>
	/// Singular value decomposition A = U.diag(w).V^T of an m×n matrix a (left unchanged), by the
	/// PeldaRa svdcmp on a copy of A. w is sorted in decreasing order. Columns of u for (near) zero
	/// singular values are completed to an orthonormal set while m allows.
	/// </summary>
	public class SVD {
		public double [,] u, v;
		public double [] w;
		private int m, n;
		private double eps, tsh;

		public SVD (double [,] a) {
			m=a.GetLength(0);
			n=a.GetLength(1);
			u=(double [,])a.Clone();
			v=new double[n,n];
			w=new double[n];
			eps=2.220446049250313e-16;
			new Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Svdcmp().svdcmp(u,m,n,w,v);
			reorder();
			tsh=0.5*Math.Sqrt(m+n+1.0)*w[0]*eps;
			complete();
		}

		public void solve(double [] b, double [] x, double thresh=-1.0) {
			double thr=(thresh>=0.0 ? thresh : tsh);
			double [] tmp=new double[n];
			for (int j=0;j<n;j++) {
				double s=0.0;
				if (w[j]>thr) {
					for (int i=0;i<m;i++) s+=u[i,j]*b[i];
					s/=w[j];
				}
				tmp[j]=s;
			}
			for (int j=0;j<n;j++) {
				double s=0.0;
				for (int jj=0;jj<n;jj++) s+=v[j,jj]*tmp[jj];
				x[j]=s;
			}
		}

		/// <summary>
		/// Sorts the singular values in decreasing order, moving the columns of u and v along, and
		/// flips the sign of a pair of columns when most of their elements are negative.
		/// </summary>
		private void reorder() {
			for (int j=1;j<n;j++) {
				for (int k=j;k>0 && w[k-1]<w[k];k--) {
					double t=w[k]; w[k]=w[k-1]; w[k-1]=t;
					for (int i=0;i<m;i++) { t=u[i,k]; u[i,k]=u[i,k-1]; u[i,k-1]=t; }
					for (int i=0;i<n;i++) { t=v[i,k]; v[i,k]=v[i,k-1]; v[i,k-1]=t; }
				}
			}
			for (int k=0;k<n;k++) {
				int s=0;
				for (int i=0;i<m;i++) if (u[i,k]<0.0) s++;
				for (int j=0;j<n;j++) if (v[j,k]<0.0) s++;
				if (s>(m+n)/2) {
					for (int i=0;i<m;i++) u[i,k]=-u[i,k];
					for (int j=0;j<n;j++) v[j,k]=-v[j,k];
				}
			}
		}

		/// <summary>
		/// Replaces the columns of u that belong to singular values at or below tsh by unit vectors
		/// orthogonal to the other columns (Gram-Schmidt on the coordinate vectors).
		/// </summary>
		private void complete() {
			int e=0;
			for (int j=0;j<n;j++) if (w[j]<=tsh) for (int i=0;i<m;i++) u[i,j]=0.0;
			for (int j=0;j<n;j++) {
				if (w[j]>tsh) continue;
				for (;e<m;e++) {
					double [] x=new double[m];
					x[e]=1.0;
					for (int k=0;k<n;k++) {
						if (k==j) continue;
						double dot=0.0;
						for (int i=0;i<m;i++) dot+=u[i,k]*x[i];
						for (int i=0;i<m;i++) x[i]-=dot*u[i,k];
					}
					double nrm=0.0;
					for (int i=0;i<m;i++) nrm+=x[i]*x[i];
					nrm=Math.Sqrt(nrm);
					if (nrm>0.5) {
						for (int i=0;i<m;i++) u[i,j]=x[i]/nrm;
						e++;
						break;
					}
				}
			}
		}
	}
}
