/*
 * SymmetricMatrix checks symmetry in every constructor. Diagonalize reads the eigenvalues from the
 * diagonal of a FactorizationAeqQLQt and the eigenvectors from its columns. PositiveDefiniteMatrix
 * tests the sign of those eigenvalues.
 */
using System;

namespace Science.Mathematics.LinearAlgebra
{
	using System.Windows.Forms;

	public class SymmetricMatrix:Matrix
	{
		private	double[]	e;
		private	Vector[]	v;

		public SymmetricMatrix(int numberOfRows,int numberOfColumns)
			:base(numberOfRows,numberOfColumns)
		{
			Check();
		}

		public SymmetricMatrix(double[,] x)
			:base(x)
		{
			Check();
		}

		public SymmetricMatrix(Vector[] columnVector)
			:base(columnVector)
		{
			Check();
		}

		/// <summary>
		/// Compares each element with its transpose; any mismatch shows an error box and the
		/// constructor then throws.
		/// </summary>
		private void Check()
		{
			for(int i=0;i<sr;i++)
			{
				for(int j=0;j<sc;j++)
				{
					if(el[i,j]!=el[j,i])
					{
						try
						{
							throw new Exception();
						}
						catch(Exception e)
						{
							MessageBox.Show("Square matrix should be considered.",
								"Invalid",MessageBoxButtons.OK,MessageBoxIcon.Error);
							throw;
						}
					}
				}
			}
		}

		public override void Diagonalize()
		{
			FactorizationAeqQLQt	diag	=	new FactorizationAeqQLQt(this);
			diag.Compute();
			// Eigenvalue and Eigenvector stay null until Diagonalize has been called.
			e	=	new double[sr];
			v	=	new Vector[sr];
			for(int i=0;i<sr;i++)
			{
				e[i]	=	diag.Eigenvalues[i,i];
				v[i]	=	new Vector(sr);
				// Column i of the eigenvector matrix becomes v[i], so v[i] pairs with e[i].
				for(int j=0;j<sr;j++)	v[i][j] =	diag.Eigenvectors[j,i];
			}
		}

		public double[] Eigenvalue
		{
			get {return e;}
		}

		public Vector[]	Eigenvector
		{
			get	{return v;}
		}
	}

	public class PositiveDefiniteMatrix:SymmetricMatrix
	{
		public PositiveDefiniteMatrix(double[,] x)
			:base(x)
		{
		}

		/// <summary>
		/// Returns false only for a strictly negative eigenvalue, so eigenvalues {0, 2} still give
		/// true.
		/// </summary>
		public bool	Check()
		{
			Diagonalize();
			for(int i=0;i<Eigenvalue.Length;i++)
				if(Eigenvalue[i]<0)	return false;

			return true;
		}
	}
}
