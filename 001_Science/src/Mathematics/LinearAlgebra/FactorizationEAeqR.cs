using Science.Mathematics.PeldaRa;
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
			E=new Matrix(A.SizeOfRow,A.SizeOfColumn);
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
			Gaussj gj=new Gaussj();
			// gaussj overwrites a and b, which is why ao keeps the original A for forming R = E*A.
			// For a square nonsingular A, E is A inverse and R comes out near the identity.
			gj.gaussj(a,b);
			for(int i=0;i<b.GetLength(0);i++)
			{
				for(int j=0;j<b.GetLength(1); j++)
					E[i,j]=b[i,j];
			}
			for(int i=0; i<b.GetLength(0);i++)
			{
				for(int j=0;j<a.GetLength(1);j++)
				{
					double f=0;;
					for(int k=0;k<b.GetLength(1);k++)
					{
						f+=b[i,k]*ao[k,j];
					}
					R[i,j]=f;
				}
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
