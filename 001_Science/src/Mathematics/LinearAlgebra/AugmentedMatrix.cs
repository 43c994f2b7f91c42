/*
 * Places A on the left and a vector b or a matrix B on its right, copying row by row into the base
 * class's element storage.
 */
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// 行列の右側にベクトルまたは行列を並べた拡大行列です。
	/// </summary>
	public class AugmentedMatrix : Matrix
	{
		public AugmentedMatrix(Matrix A, Vector b) 
			: base(A.SizeOfRow,A.SizeOfColumn+1)
		{
			int i = 0;
			while(i < sr)
			{
				for(int j=0;j<sc-1;j++) 
					el[i,j] = A[i,j];
				el[i,sc-1] = b[i];
				i++;
			}
		}

		public AugmentedMatrix(Matrix A, Matrix B) 
			: base (A.SizeOfRow,A.SizeOfColumn+B.SizeOfColumn)
		{
			for(int k = 0;k < sr;k++) 
			{
				int i=0;
				for(;i<sc-B.SizeOfColumn;i++) 
				{
					el[k,i] = A[k,i];
				}
				i=0;
				for(;i<B.SizeOfColumn;i++) 
				{
					// B's columns start at A.SizeOfColumn, just after A's block, and B must have
					// at least A.SizeOfRow rows.
					el[k,A.SizeOfColumn+i] = B[k,i];
				}
			}
		}
	}
}
