namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	internal class Qrsolv
	{
		public Qrsolv()
		{
		}
		
		public void qrsolv(double[,] a, int n, double[] c, double[] d, double[] b)
		
		//Solves the set of n linear equations Ax = b. The n × n matrix A, with diagonal elements in the array c[1..n], and off-diagonal
		//elements stored in the lower triangle of a, is input in QR decomposed form (for example, by the routine qrdcmp). Alter-
		//natively, A and c may have been input from sing, having been processed by that routine previously. The solution vector x is
		//returned in b[1..n]. a and c are not altered, so the routine may be called sequentially with different b’s.
		{
			Rsolv rs=new Rsolv();
			
			int i;
			double sum,tau;
			
			// Applies the n-1 Householder reflections stored in the columns of a, with c holding
			// their scaling, to turn b into Q^T b.
			for (int j=0;j<n-1;j++) {
				sum=0.0;
				for (i=j;i<n;i++) sum += a[i,j]*b[i]; //Form QT·b.
				tau=sum/c[j];
				for (i=j;i<n;i++)
				{
					b[i] -= tau*a[i,j];
				}
							}
			
			// Back substitution uses d as the diagonal of R; b is overwritten with x.
			rs.rsolv(a,n,d,b);
			//Solve Rx=QT·b.
		
		}
	}
}
