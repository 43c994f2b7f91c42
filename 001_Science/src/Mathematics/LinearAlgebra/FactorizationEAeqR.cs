namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// A = E_{-}1 * R and E*A=R
	/// </summary>
	public class FactorizationEAeqR
	{
		private Matrix R;
		private Matrix E;
		private double[,] a,b,ao;

		
		/// <summary>
		/// A = E_{-1}*R
		/// </summary>
		public FactorizationEAeqR(Matrix A)
		{
			E=new Matrix(A.SizeOfRow,A.SizeOfRow);
			R=new Matrix(A.SizeOfRow,A.SizeOfColumn);
			a=new double[A.SizeOfRow,A.SizeOfColumn];
			ao=new double[A.SizeOfRow,A.SizeOfColumn];
			// b starts as the identity of row size, so elimination turns it into E.
			b=new double[A.SizeOfRow,A.SizeOfRow];
			
			for(int i=0;i<a.GetLength(0);i++)
			{
				for(int j=0;j<a.GetLength(1);j++)
				{
					a[i,j]=A[i,j];
					ao[i,j]=a[i,j];
				}
			}
	
			for(int i=0;i<b.GetLength(0);i++)
				b[i,i]=1;
		}

		/// <summary>
		/// Do the computing
		/// </summary>
		public void Compute()
		{
			// Reduce turns a into R and b into E; ao keeps the original A, and E*ao = R.
			// For a square nonsingular A, E is A inverse and R is the identity.
			Reduce();
			for(int i=0;i<b.GetLength(0);i++)
			{
				for(int j=0;j<b.GetLength(1); j++)
					E[i,j]=b[i,j];
			}
			for(int i=0; i<b.GetLength(0);i++)
			{
				for(int j=0;j<a.GetLength(1);j++)
					R[i,j]=a[i,j];
			}
		}
		/// <summary>
		/// Gauss-Jordan elimination with partial pivoting on a rectangular a, column by column:
		/// a column whose candidates are all below the tolerance is free and is skipped. The same
		/// row operations are applied to b, which thus turns into E.
		/// </summary>
		private void Reduce()
		{
			int rows=a.GetLength(0), cols=a.GetLength(1);
			double tol=0;
			foreach(double x in a) tol=System.Math.Max(tol,System.Math.Abs(x));
			tol*=1e-12;
			int r=0;
			for(int c=0;c<cols && r<rows;c++)
			{
				int p=r;
				for(int i=r+1;i<rows;i++)
					if(System.Math.Abs(a[i,c])>System.Math.Abs(a[p,c])) p=i;
				if(System.Math.Abs(a[p,c])<=tol)
				{
					for(int i=r;i<rows;i++) a[i,c]=0;
					continue;
				}
				SwapRows(a,p,r);
				SwapRows(b,p,r);
				double piv=a[r,c];
				for(int j=0;j<cols;j++) a[r,j]/=piv;
				for(int j=0;j<rows;j++) b[r,j]/=piv;
				for(int i=0;i<rows;i++)
				{
					double f=a[i,c];
					if(i==r || f==0) continue;
					for(int j=0;j<cols;j++) a[i,j]-=f*a[r,j];
					for(int j=0;j<rows;j++) b[i,j]-=f*b[r,j];
					a[i,c]=0;
				}
				r++;
			}
		}

		private static void SwapRows(double[,] x,int i,int k)
		{
			if(i==k) return;
			for(int j=0;j<x.GetLength(1);j++)
			{
				double t=x[i,j]; x[i,j]=x[k,j]; x[k,j]=t;
			}
		}

		/// <summary>
		/// The matrix in "RREF"
		/// </summary>
		public Matrix ReducedRowEchelonForm
		{
			get{return R;}
		}

		public Matrix Elimination
		{
			get{return E;}
		}
	}
}
