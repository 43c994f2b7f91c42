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
		/// Requires every column sum to equal exactly 1.0; rounding, e.g. 0.1+0.2+0.7, can fail the
		/// test. A failure only shows a message and the object is still built.
		/// </summary>
		private void Check()
		{
			for(int j=0;j<sc;j++)
			{
				double sum=0.0;
				for(int i=0;i<sr;i++) sum += el[i,j];
				if(sum != 1.0) { try{ throw new System.Exception(); } 
								 catch(System.Exception e){ System.Windows.Forms.MessageBox.Show("It is not Markov matrix.","Invalid", MessageBoxButtons.OK,MessageBoxIcon.Hand); } }
			}
		}
	}
}
