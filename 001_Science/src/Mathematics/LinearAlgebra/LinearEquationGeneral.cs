using System;
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// The general solution of a linear system is one particular solution plus 
	/// any solution of the homogeneous equation.  This function uses the 
	/// reduced row echelon form of the augmented coefficient matrix.
	/// 
	/// The particular solution is a basic solution, with as many zero components 
	/// as possible.  It is obtained by assigning the value zero to the free 
	/// variables and then solving the remaining system for the 
	/// dependent variables.  The number of nonzero components of the particular 
	/// solution cannot exceed the rank of A.
	/// 
	/// The free variables are returned as zero-based column indices.
	/// </summary>
	public class LinearEquationGeneral
	{
		#region Class attributes
		private Matrix AA;

		private Vector ps;

		private Matrix nm;

		private int[] fv;
		#endregion

		#region Class constructors
		/// <summary>
		/// Builds the augmented matrix [A | b], whose last column is b. b needs at least
		/// A.SizeOfRow entries.
		/// </summary>
		public LinearEquationGeneral(Matrix A, Vector b)
		{
			double[,] extendedMatrix = new double[A.SizeOfRow, A.SizeOfColumn + 1];
			for(int i = 0; i < A.SizeOfRow; i++)
			{
				for(int j = 0; j < A.SizeOfColumn; j++)
					extendedMatrix[i, j] = A[i, j];
				extendedMatrix[i, A.SizeOfColumn] = b[i];
			}
			AA = new Matrix(extendedMatrix);
		}
		#endregion

		#region Class methods

		public Vector ParticularSolution
		{
			get
			{
				return ps;
			}
		}

		public Matrix SpecialSolution
		{
			get
			{
				return nm;
			}
		}

		public int[] FreeVariable
		{
			get
			{
				return fv;
			}
		}

		/// <summary>
		/// Solves linear equations
		/// </summary>
		public void Solve()
		{
			FactorizationEAeqR eaeqr = new FactorizationEAeqR(AA);
			eaeqr.Compute();

			int r = 0;
			// nz[j] marks a pivot column, and positionIn[j] is the row whose leading entry lies in
			// column j.
			bool[] nz = new bool[AA.SizeOfColumn];
			int[] positionIn = new int[AA.SizeOfColumn];

			for(int i = 0; i < AA.SizeOfRow; i++)
			{
				for(int j = 0; j < AA.SizeOfColumn; j++)
				{
					// The first entry above 1e-12 in a row counts as its pivot. r counts these
					// rows, giving the rank of [A | b].
					if(eaeqr.ReducedRowEchelonForm[i, j] > 1.0e-12)
					{
						r++;
						nz[j] = true;
						positionIn[j] = i;
						break;
					}
				}
			}

			// no solution
			if(nz[AA.SizeOfColumn - 1])
			{
				try
				{
					throw new Exception();
				}
				catch (Exception e)
				{
					MessageBox.Show("No Solution", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// general solution
			if(AA.SizeOfColumn - 1 - r == 0)
			{
				// no free variable
				Vector[] v = new Vector[1];
				// With no free variables the null-space basis is a single zero column of length n.
				v[0] = new Vector(AA.SizeOfColumn - 1);
				nm = new Matrix(v);
			}
			else
			{
				Vector[] v = new Vector[AA.SizeOfColumn - 1 - r];

				for(int i = 0, k = 0; i < AA.SizeOfColumn - 1; i++)
				{
					if(!nz[i])
					{
						// free variables
						double[] d = new double[AA.SizeOfColumn - 1];
						// Each free column i gives one basis vector: 1 at i and the negated RREF
						// entries of column i at the pivot positions. For example, the RREF row [1
						// 2 | 3] gives the basis (-2, 1) and the particular solution (3, 0).
						d[i] = 1;
						for(int j = 0; j < AA.SizeOfColumn - 1; j++)
						{
							if(nz[j])
							{
								d[j] = -eaeqr.ReducedRowEchelonForm[positionIn[j], i];
							}
						}
						v[k] = new Vector(d);
						k++;
					}
				}
				nm = new Matrix(v);
			}
			
			// Compute ps value.
			ps = new Vector(AA.SizeOfColumn - 1);

			// Free variables are left at zero, so each pivot variable equals the right-hand side
			// of its row.
			for(int i = 0; i < AA.SizeOfColumn - 1; i++)
				if(nz[i])
					ps[i] = eaeqr.ReducedRowEchelonForm[positionIn[i], AA.SizeOfColumn - 1];

			// Compute free variables
			fv = new int[AA.SizeOfColumn - 1 - r];
			int t = 0;
			// fv lists the free columns in increasing order, matching the column order of nm.
			for(int k = 0; k < AA.SizeOfColumn - 1; k++)
			{
				if(!nz[k])
				{
					fv[t] = k;
					t++;
				}
			}
		}
		#endregion
	}
}
