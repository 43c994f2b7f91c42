using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Define general basic matrix.
	/// </summary>
	public class Matrix
	{
		#region Class attributes

		// For elements placed in array.
		protected int sr;
		protected int sc;
		protected double[,] el;

		/// <summary>
		/// Set only by Diagonalize; before that call, EigenvalueComplex and EigenvectorComplex
		/// return null.
		/// </summary>
		Complex[] e;
		VectorComplex[] v;

		#endregion

		#region Class methods

		public int SizeOfRow
		{
			get
			{
				return sr;
			}
		}

		public int SizeOfColumn
		{
			get
			{
				return sc;
			}
		}

		/// <summary>
		/// Leaves el null and both sizes 0, so indexing throws NullReferenceException.
		/// </summary>
		public Matrix()
		{
		}

		/// <summary>
		/// Generate empty matrix.
		/// </summary>
		/// <param name="numberOfRows"></param>
		/// <param name="numberOfColumns"></param>
		public Matrix(int numberOfRows, int numberOfColumns)
		{
			sr = numberOfRows;
			sc = numberOfColumns;
			el = new double[numberOfRows,numberOfColumns];
		}

		/// <summary>
		/// Generate matrix with element's value.
		/// </summary>
		/// <param name="x"></param>
		public Matrix(double[,] x)
		{
			// Elements are copied, so later changes to x do not reach this matrix.
			sr = x.GetLength(0);
			sc = x.GetLength(1);
			el = new double[sr, sc];
			for(int i = 0; i < sr; i++)
			{
				for(int j = 0; j < sc; j++)
					el[i, j] = x[i, j];
			}
		}

		/// <summary>
		/// Generate matrix with certain column vector(s).
		/// </summary>
		/// <param name="columnVector"></param>
		public Matrix(Vector[] columnVector)
		{
			// Each vector becomes one column, and every vector needs at least columnVector[0].Size
			// entries. An empty array throws IndexOutOfRangeException.
			sr = columnVector[0].Size;
			sc = columnVector.Length;
			el = new double[sr, sc];
			for(int i = 0; i < sr; i++)
			{
				for(int j = 0; j < sc; j++)
					el[i, j] = columnVector[j][i];
			}
 		}

		/// <summary>
		/// Index the value in matrix.
		/// </summary>
		public double this[int whereRow, int whereColumn]
		{
			get
			{
				return el[whereRow, whereColumn];
			}
			set
			{
				el[whereRow, whereColumn] = value;
			}
		}

		/// <summary>
		/// Computes rank. 
		/// Rank is the number of linearly independent rows or columns of the argument. 
		/// It is counted as the number of nonzero rows of the reduced row echelon form.
		/// </summary>
		public int Rank
		{
			get
			{
				// Counts the rows of the reduced row echelon form that have an entry above 1e-12;
				// the same test is used in LinearEquationGeneral.
				FactorizationEAeqR a = new FactorizationEAeqR(this);
				a.Compute();
				int rank = 0;

				for(int i = 0; i < SizeOfRow; i++)
				{
					for(int j = 0; j < SizeOfColumn; j++)
					{
						if(a.ReducedRowEchelonForm[i, j] > 1.0e-12)
						{
							rank++;
							break;
						}
					}
				}
				return (rank);	// Rank of a matrix
			}
		}

		/// <summary>
		/// Finds the transpose of a matrix.
		/// B = Transpose(A) is the transpose of A.  The columns of A become the rows of B.
		/// The rows of A become the columns of B.
		/// </summary>
		public Matrix Transpose
		{
			get
			{
				// Sizes swap, so a 2×3 matrix gives a 3×2 result.
				Matrix tr = new Matrix(sc, sr);
				for(int i = 0; i < sr; i++)
					for(int j = 0; j < sc; j++)
						tr[j, i] = el[i, j];
				return (tr);	// Transpose of a matrix
			}
		}

		/// <summary>
		/// Find out matrix's determinant.
		/// D = Determinant(X) returns the determinant of the square matrix X.
		/// </summary>
		public double Determinant
		{
			get
			{
				if(sr != sc)
				{
					try
					{
						throw new Exception();
					}
					catch (Exception Ex)
					{
						MessageBox.Show("Square matrix should be considered.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error );
						throw;
					}
				}
					
				// LUdcmp gets a copy rather than el itself.
				double[,] y = new double[sr,sc];
				for(int i = 0; i < sr; i++)
				{
					for(int j = 0; j < sc; j++)
						y[i, j] = el[i, j];
				}

				LUdcmp lud = new LUdcmp(y);

				return (lud.det());	// Determinant of a square matrix
			}
		}

		/// <summary>
		/// Find out matrix's trace
		/// t = Trace(X) returns the sum of the diagonal elements of X.
		/// </summary>
		public double Trace
		{
			get
			{
				if(sr != sc)
				{
					try
					{
						throw new Exception();
					}
					catch (Exception ex)
					{
						MessageBox.Show("Square matrix should be considered.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error );
						throw;
					}
				}
					
				double a = 0.0;
				for(int i = 0; i < SizeOfRow; i++)
					a += el[i, i];

				return (a);	// The trace of a square matrix
			}
		}

		/// <summary>
		/// Finds the inverse of a matrix.
		/// B = Inverse(A) is the inverse of the square matrix A.
		/// </summary>
		public Matrix Inverse
		{
			get
			{
				if(sr != sc)
				{
					try
					{
						throw new Exception();
					}
					catch (Exception ex)
					{
						MessageBox.Show("Square matrix should be considered.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error );
						throw;
					}
				}
					
				// LUdcmp gets a copy rather than el itself, and the result is copied into a new
				// Matrix.
				double[,] b = new double[sr, sc];
				for(int i = 0; i < sr; i++)
				{
					for(int j = 0; j < sc; j++)
						b[i, j] = el[i, j];
				}
				LUdcmp c = new LUdcmp(b);

				double[,] d = c.inverse();

				Matrix e = new Matrix(sr, sc);
				for(int i = 0; i < sr; i++)
				{
					for(int j = 0; j < sc; j++)
						e[i, j] = d[i, j];
				}
				return (e);		// Inverse of a square matrix
			}
		}

		/// <summary>
		/// Similar matrix
		/// A = B-1 AB
		/// </summary>
		/// <param name="M"></param>
		/// <returns></returns>
		public Matrix Similar(Matrix M)
		{
			// Computes M⁻¹·this·M. M must be square and match this matrix's size.
			return (M.Inverse * this * M);
		}

		/// <summary>
		/// Computes the Moore-Penrose pseudoinverse of a matrix.
		/// Pseudoinverse =  pinv(H) produces a matrix X of the same dimensions 
		/// as H' so that a = pinv(H)*b  is the minimum norm least squares solution to H*x = b.
		/// </summary>
		public Matrix Pseudoinverse
		{
			get
			{
				FactorizationAeqUSVt pseudoinverse = new FactorizationAeqUSVt(this);
				pseudoinverse.Compute();

				// Singular values with magnitude below 1e-13 count as zero instead of being
				// inverted. For example, 4 and 1e-15 become 0.25 and 0.
				Matrix diag = new Matrix(sc, sc);

				for(int i = 0; i < sc; i++)
				{
					if(Math.Abs(pseudoinverse.Diagonal[i, i]) < 1.0e-13)
						diag[i, i] = 0.0;
					else
						diag[i, i] = 1.0/pseudoinverse.Diagonal[i, i];
				}

				// Matrix products do not commute, so this order must stay as written.
				Matrix answer = pseudoinverse.Orthogonal * diag * pseudoinverse.ColumnOrthogonal.Transpose;

				return answer;
			}
		}

		/// <summary>
		/// Diagonalizes a matrix.
		/// </summary>
		public virtual void Diagonalize()
		{
			if(sr != sc)
			{
				try
				{
					throw new Exception();
				}
				catch (Exception ex)
				{
					MessageBox.Show("Square matrix should be considered.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error );
					throw;
				}
			}

			FactorizationAeqSLSi decom = new FactorizationAeqSLSi(this);
			decom.Compute();

			e = new Complex[sr];
			v = new VectorComplex[sr];

			for(int i = 0; i < sr; i++)
			{
				// Eigenvalue i pairs with column i of decom.Eigenvectors, which becomes v[i].
				e[i] = decom.Eigenvalues[i, i];
				v[i] = new VectorComplex(sr);
				for(int j = 0; j < sr; j++)
					v[i][j] = decom.Eigenvectors[j, i];
			}
		}

		public Complex[] EigenvalueComplex
		{
			get
			{
				return e;
			}
		}

		public VectorComplex[] EigenvectorComplex
		{
			get
			{
				return v;
			}
		}

		#endregion

		#region Overloaded operators

		/// <summary>
		/// Operator
		/// </summary>
		/// <param name="a"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		public static Matrix operator *(double a, Matrix c)
		{
			Matrix b = new Matrix(c.SizeOfRow, c.SizeOfColumn);
			for(int i = 0; i < c.SizeOfRow; i++)
			{
				for(int j = 0; j < c.SizeOfColumn; j++)
					b[i, j] = a * c[i, j];
			}
			return b;
		}

		// Redirects to another operator
		public static Matrix operator *(Matrix c, double a)
		{
			// Forwards to the scalar-first overload, so a*M and M*a give the same result.
			return a * c;
		}

		public static Matrix operator +(Matrix a, Matrix c)
		{
			// The result takes a's size, so c must have at least as many rows and columns as a.
			Matrix b = new Matrix(a.SizeOfRow, a.SizeOfColumn);
			for(int i = 0; i < a.SizeOfRow; i++)
			{
				for(int j = 0; j < a.SizeOfColumn; j++)
					b[i, j] = a[i, j] + c[i, j];
			}
			return b;
		}

		public static Matrix operator -(Matrix a, Matrix c)
		{
			// The result takes a's size, so c must have at least as many rows and columns as a.
			Matrix b = new Matrix(a.SizeOfRow, a.SizeOfColumn);
			for(int i = 0; i < a.SizeOfRow; i++)
			{
				for(int j = 0; j < a.SizeOfColumn; j++)
					b[i, j] = a[i, j] - c[i, j];
			}
			return b;
		}

		public static Vector operator *(Matrix a, Vector c)
		{
			Vector b = new Vector(a.SizeOfRow);

			// The result has a.SizeOfRow entries, and c.Size must not exceed a.SizeOfColumn.
			for(int i = 0; i < b.Size; i++)
			{
				double sum = 0.0;

				for(int j = 0; j < c.Size; j++)
					sum += a[i, j] * c[j];
				b[i] = sum;
			}
			return b;
		}

		public static Vector operator *(Vector c, Matrix a)
		{
			// b[i] = Σ c[j]·a[j, i]. c.Size must not exceed a.SizeOfRow.
			Vector b = new Vector(a.SizeOfColumn);

			for(int i = 0; i < b.Size; i++)
			{
				double sum = 0.0;

				for(int j = 0; j < c.Size; j++)
					sum += c[j] * a[j,i];

				b[i] = sum;
			}
			return b;
		}

		public static Matrix operator *(Matrix a, Matrix c)
		{
			// The inner dimension is a.SizeOfColumn, and c needs at least that many rows. For
			// example, 2×3 times 3×4 gives 2×4.
			Matrix b = new Matrix(a.SizeOfRow, c.SizeOfColumn);
			double sum;

			for(int i = 0; i < b.SizeOfRow; i++)
			{
				for(int j = 0; j < b.SizeOfColumn; j++)
				{
					sum = 0.0;
					for(int k = 0; k < a.SizeOfColumn; k++)
						sum += a[i, k] * c[k, j];
					b[i, j] = sum;
				}
			}

			return b;
		}

		#endregion

		#region ChopMethods

		/// <summary>
		/// Let some numerical errors go to zero if smaller than 1e-8.
		/// </summary>
		public void Chop()
		{
			for(int i = 0; i < sr; i++)
			{
				for(int j = 0; j < sc; j++)
				{
					// The interval is open, so entries of exactly ±1e-8 are kept. The matrix is
					// changed in place.
					if((el[i, j] < 1.0e-8) && (el[i, j] > -1.0e-8))
						el[i, j] = 0.0;
				}
			}
		}
		#endregion

		#region ToString
		
		/// <summary>
		/// Summary description for 'ToString'.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Each element is followed by five spaces and each row by CRLF, with a blank line at
			// the end.
			string s = "";
			for(int i = 0; i < this.SizeOfRow; i++)
			{
				for(int j = 0; j < this.SizeOfColumn; j++)
					s += this[i, j].ToString() + "     ";
				s += "\r\n";
			}
			s += "\r\n";
			return s;
		}
		
		#endregion

	}

	/// <summary>
	/// Define identity matrix.
	/// </summary>
	public class IdentityMatrix : Matrix
	{
		public IdentityMatrix(int dimension) : base(dimension,dimension)
		{
			// The base constructor leaves every element zero, so only the diagonal is set.
			for(int i = 0; i < dimension; i++)
				el[i, i] = 1.0;
		}
	}

	/// <summary>
	/// Define FactorizationPAeqLU class.
	/// </summary>
	public class FactorizationPAeqLU
	{
		private Matrix U;
		private Matrix L;
		private Matrix P;
		private double d;
		private double[,] sr;

		/// <summary>
		/// Constructor
		/// </summary>
		public FactorizationPAeqLU(Matrix A)
		{
			// Copies A so LUdcmp never gets the caller's storage.
			sr = new double[A.SizeOfRow,A.SizeOfColumn];
			for(int i = 0; i < sr.GetLength(0); i++)
				for(int j = 0; j < sr.GetLength(1); j++)
					sr[i, j] = A[i, j];

			U = new Matrix(A.SizeOfRow, A.SizeOfColumn);
			L = new Matrix(A.SizeOfRow, A.SizeOfColumn);
			P = new Matrix(A.SizeOfRow, A.SizeOfColumn);

			// P starts as the identity, and the row swaps are applied to it in Compute.
			for(int i = 0; i < P.SizeOfRow; i++)
				P[i, i] = 1.0;
		}

		/// <summary>
		/// Computes PA=LU.
		/// </summary>
		public void Compute()
		{
			LUdcmp LupoA = new LUdcmp(sr);

			for(int i = 0; i < sr.GetLength(0); i++)
			{
				for(int j = 0; j < sr.GetLength(1); j++)
				{
					// Splits the combined LU storage: entries on and above the diagonal go to U,
					// entries below go to L, and L gets a unit diagonal.
					if(j > i)
						U[i, j] = LupoA.LU[i, j];
					else if(j == i)
					{
						U[i, j] = LupoA.LU[i, j];
						L[i, j] = 1.0;
					}
					else L[i, j] = LupoA.LU[i, j];
					
				}

				// Applies the recorded swap of row i with a later row. A value equal to i means no
				// swap.
				if(LupoA.RowPermutation[i] > i)
				{
					for(int k = 0; k < sr.GetLength(1); k++)
					{
						double v = P[i, k];
						P[i, k] = P[LupoA.RowPermutation[i], k];
						P[LupoA.RowPermutation[i], k] = v;
					}
				}
			}

			// d takes the ±1 described on the Sign property.
			d = LupoA.Sign;
		}

		/// <summary>
		/// U is an m-by-n upper trapezoidal matrix.
		/// </summary>
		public Matrix UpperTriangular
		{
			get
			{
				return U;
			}
		}

		/// <summary>
		/// L is an m-by-n lower trapezoidal matrix.
		/// </summary>
		public Matrix LowerTriangular
		{
			get
			{
				return L;
			}
		}

		/// <summary>
		/// Row permutation matrix.
		/// </summary>
		public Matrix RowPermutation
		{
			get
			{
				return P;
			}
		}

		/// <summary>
		/// Find (sign(p) = -1) or not (sign(p) = 1).
		/// </summary>
		public double Sign
		{
			get
			{
				return d;
			}
		}
	}
}
