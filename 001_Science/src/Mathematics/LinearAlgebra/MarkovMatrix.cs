using System;
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// 各列の和が1であるマルコフ行列です。
	/// </summary>
	public class MarkovMatrix : Matrix
	{
		public MarkovMatrix(double[,] x) : base(x) 
		{ 
			Check(); 
		}
		public MarkovMatrix(Vector[] columnVector) : base (columnVector) 
		{ 
			Check(); 
		}

		/// <summary>
		/// Requires every column sum to equal 1.0 within the rounding error of double arithmetic,
		/// e.g. 0.1+0.2+0.7 passes. A failure only shows a message and the object is still built.
		/// </summary>
		private void Check()
		{
			for(int j=0;j<sc;j++)
			{
				double sum=0.0;
				for(int i=0;i<sr;i++) sum += el[i,j];
				if(Math.Abs(sum - 1.0) > sr * Math.Pow(2, -52)) { try{ throw new System.Exception(); } 
								 catch(System.Exception e){ System.Windows.Forms.MessageBox.Show("It is not Markov matrix.","Invalid", MessageBoxButtons.OK,MessageBoxIcon.Hand); } }
			}
		}
	}
}
