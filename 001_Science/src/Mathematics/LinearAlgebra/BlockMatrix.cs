/*
 * Builds one dense matrix from a grid of sub-matrices and keeps the grid so that products can be
 * taken block by block. Row heights are read from grid column 0 and column widths from grid row 0,
 * so every block in a grid row must share that height and every block in a grid column must share
 * that width.
 */
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// 部分行列に分割されたブロック行列です。
	/// </summary>
	public class BlockMatrix: Matrix
	{
		private Matrix[,] a;	// basic block matrix

		/// <summary>
		/// ブロック行列に分割した行列を作成する
		/// </summary>
		/// <param name="A">Matrix[i,j]　ii行jj列の部分行列</param>
		public BlockMatrix(Matrix[,] A)
		{
			a = A;
			int ii,jj,n=0,m=0;
			for(ii=0; ii<A.GetLength(0); ii++)
				n += A[ii,0].SizeOfRow;
			for(jj=0; jj<A.GetLength(1); jj++)
				m += A[0,jj].SizeOfColumn;
			sr = n;
			sc = m;
			el = new double[sr,sc];

			int iii=0,jjj=0,j;
			for(ii=0; ii<A.GetLength(0); ii++)
			{ 
				for(int i=0; i<A[ii,0].SizeOfRow; i++)
				{
					jjj = 0;
					for(jj=0; jj<A.GetLength(1); jj++)
					{
						for(j=0; j<A[0,jj].SizeOfColumn; j++)
						{
							el[iii,jjj] = A[ii,jj][i,j];
							jjj++;
						}
					}
					iii++;
				}
			}
		}


		public Matrix[,] Element
		{
			get { return a; }
		}

		/// <summary>
		/// ブロック行列の積
		/// </summary>
		/// <param name="A">左側ブロック行列</param>
		/// <param name="B">右側ブロック行列</param>
		/// <returns>ブロック行列</returns>
		public static BlockMatrix operator * (BlockMatrix A, BlockMatrix B)
		{
			Matrix[,] m = new Matrix[A.Element.GetLength(0),B.Element.GetLength(1)];
			for(int ii=0; ii<A.Element.GetLength(0);ii++)
			{
				for(int jj=0; jj<B.Element.GetLength(1);jj++)
				{
					m[ii,jj] = new Matrix(A.Element[ii,0].SizeOfRow,B.Element[0,jj].SizeOfColumn);
					// Each result block is the sum over kk of A block (ii,kk) times B block
					// (kk,jj), built on a fresh matrix of the right size; B's grid needs as many
					// block rows as A's grid has block columns.
					for(int kk=0;kk<A.Element.GetLength(1);kk++)
						m[ii,jj] = A.Element[ii,kk] * B.Element[kk,jj] + m[ii,jj];
				}
			}
			BlockMatrix M = new BlockMatrix(m);
			return M;
		}



	}
}
