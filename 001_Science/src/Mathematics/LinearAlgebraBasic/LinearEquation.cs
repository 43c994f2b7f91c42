/*
 * Copies a Matrix and a Vector into real arrays and solves the system by LU decomposition, using
 * Ludcmp and then Lubksb. If either input is complex, the system is doubled into a real 2n system
 * [Re −Im; Im Re][xr; xi] = [br; bi], with the real parts in the first half of each vector and the
 * imaginary parts in the second. Solve must run before either accessor is read; until then x holds
 * the right-hand side. Solution serves the purely real case and SolutionComplex the complex case;
 * using the wrong one shows an error box.
 */
using System;

namespace Science.Mathematics.LinearAlgebraBasic
{
	using System.Windows.Forms;
	using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

	public class LinearEquation
	{
		private	double[]	x;
		private	double[,]	a;
		/// <summary>
		/// Set to true only in the branch where both matrix and vector are real.
		/// </summary>
		private	bool		ok	=	false;

		public LinearEquation(Matrix m,Vector v)
		{
			if(!m.TypeComplex && !v.TypeComplex)
			{
				ok	=	true;
				x	=	new double[v.Size];
				for(int i=0;i<v.Size;i++) x[i]	=	v.Element[i];
				a	=	new double[m.SizeOfRow,m.SizeOfColumn];
				for(int i=0;i<m.SizeOfRow;i++) for(int j=0;j<m.SizeOfColumn;j++) a[i,j]	=	m.Element[i,j];
			}
			else if(!m.TypeComplex && v.TypeComplex)
			{
				x	=	new double[2*v.Size];
				for(int i=0;i<v.Size;i++)
				{
					x[i]			=	v.ElementComplex[i].Real;
					x[v.Size+i]		=	v.ElementComplex[i].Imaginary;
				}
				// A real matrix gives the block-diagonal form [M 0; 0 M], so the real and
				// imaginary parts are solved independently.
				a	=	new double[2*m.SizeOfRow,2*m.SizeOfColumn];
				for(int i=0;i<m.SizeOfRow;i++)
				{
					for(int j=0;j<m.SizeOfColumn;j++)
					{
						a[i,j]											=	m.Element[i,j];
						a[m.SizeOfRow+i,j]								=	0.0;
						a[i,m.SizeOfColumn+j]							=	0.0;
						a[m.SizeOfRow+i,m.SizeOfColumn+j]				=	m.Element[i,j];
					}
				}
			}
			else if(m.TypeComplex && !v.TypeComplex)
			{
				x	=	new double[2*v.Size];
				for(int i=0;i<v.Size;i++)
				{
					x[i]			=	v.Element[i];
					x[v.Size+i]		=	0.0;
				}
				// The blocks come from (Ar + iAi)(xr + ixi): the real part is Ar·xr − Ai·xi and
				// the imaginary part is Ai·xr + Ar·xi. For m = i and v = 1, a = [[0,−1],[1,0]] and
				// x = [1,0], which solve to xr = 0 and xi = −1, i.e. −i.
				a	=	new double[2*m.SizeOfRow,2*m.SizeOfColumn];
				for(int i=0;i<m.SizeOfRow;i++)
				{
					for(int j=0;j<m.SizeOfColumn;j++)
					{
						a[i,j]											=  m.ElementComplex[i,j].Real;
						a[m.SizeOfRow+i,j]								=  m.ElementComplex[i,j].Imaginary;
						a[i,m.SizeOfColumn+j]							= -m.ElementComplex[i,j].Imaginary;
						a[m.SizeOfRow+i,m.SizeOfColumn+j]				=  m.ElementComplex[i,j].Real;
					}
				}
			}
			else
			{
				x	=	new double[2*v.Size];
				for(int i=0;i<v.Size;i++)
				{
					x[i]			=	v.ElementComplex[i].Real;
					x[v.Size+i]		=	v.ElementComplex[i].Imaginary;
				}
				a	=	new double[2*m.SizeOfRow,2*m.SizeOfColumn];
				for(int i=0;i<m.SizeOfRow;i++)
				{
					for(int j=0;j<m.SizeOfColumn;j++)
					{
						a[i,j]											=  m.ElementComplex[i,j].Real;
						a[m.SizeOfRow+i,j]								=  m.ElementComplex[i,j].Imaginary;
						a[i,m.SizeOfColumn+j]							= -m.ElementComplex[i,j].Imaginary;
						a[m.SizeOfRow+i,m.SizeOfColumn+j]				=  m.ElementComplex[i,j].Real;
					}
				}
			}
		}

		public void Solve()
		{
			Ludcmp obj1 = new Ludcmp();
			Lubksb obj2 = new Lubksb();
			// Works in place: afterwards a holds the LU factors and x holds the solution, not the
			// original inputs.
			obj1.ludcmp(a);
			obj2.lubksb(a,obj1.RowPermutation,x);
		}

		public double[]	Solution
		{
			get
			{
				if(ok) return x;
				else
				{
					try
					{
						throw new Exception();
					}
					catch(Exception e)
					{
						MessageBox.Show("Consider SolutionComplex","Invalid method",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					// In the complex case this still returns the 2n real array after the error
					// box.
					return x;
				}
			}
		}

		public Complex[] SolutionComplex
		{
			get
			{
				if(!ok)
				{
					// Pairs entry i with entry n+i, so 2n reals become n complex values.
					Complex[] xC	=	new Complex[x.Length/2];
					for(int i=0;i<x.Length/2;i++)
						xC[i]	=	new Complex(x[i],x[x.Length/2+i]);
					return xC;
				}
				else
				{
					try
					{
						throw new Exception();
					}
					catch(Exception e)
					{
						MessageBox.Show("Consider SolutionComplex","Invalid method",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					// On a real system this returns zeros, half as many as the real solution's
					// length.
					Complex[] xC	=	new Complex[x.Length/2];
					for(int i=0;i<x.Length/2;i++)
						xC[i]	=	new Complex(0.0,0.0);
					return xC;
				}
			}
		}

	}
}
