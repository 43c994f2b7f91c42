/*
 * Dense real-or-complex matrices, with square and real-symmetric specializations that call the
 * PeldaRa numerical routines. Each Matrix keeps one flag, ctype, that chooses whether its data
 * live in the double array el or the Complex array cel. Constructors and SetSize/SetSizeComplex
 * decide which array is allocated, and the operators branch on the flags of their operands,
 * lifting real entries to Complex(v, 0) when types mix. The type-mismatched getters show a Windows
 * Forms message box and return a fallback value instead of throwing. SquareMatrix computes inverse
 * and eigenvalues of complex input by embedding it in a real matrix twice the size.
 * RealSymmetricMatrix caches a Jacobi diagonalization that must run before its eigen properties
 * are read.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics;
using Science.Mathematics.PeldaRa.Eigensystems;


namespace Science.Mathematics.LinearAlgebraBasic
{
	/// <summary>
	/// Matrix.
	/// No exit for error messages, because Exit seems stop the excution of other applications. Sigh!!!!
	/// 4D etc can be accomodated.
	/// </summary>
	public class Matrix
	{
		#region Data fields
		/// <summary>
		/// Row count, set by the constructors and SetSize/SetSizeComplex; the loops use it rather
		/// than the array lengths.
		/// </summary>
		private int sr;
		private int sc;

		/// <summary>
		/// Real storage, allocated by the double[,] constructor or SetSize; a matrix built as
		/// complex leaves it unassigned.
		/// </summary>
		private double[,] el;
		/// <summary>
		/// Complex storage, allocated by the Complex[,] constructor or SetSizeComplex; ctype
		/// decides which of the two arrays is live.
		/// </summary>
		private Complex[,] cel;
		#endregion

		#region Property and Get/Set methods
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
		/// Returns el whatever the flag; when ctype is true it first shows a message box pointing
		/// to ElementComplex.
		/// </summary>
		public double[,] Element
		{
			get 
			{ 
				if(!ctype)
					return el;
				else
				{
					// The exception is caught at once, so its only effect is the message box and
					// nothing propagates to the caller.
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Consider ElementComplex","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					
					return el;
				}
			} 
		}
		/// <summary>
		/// Mirror of Element: returns cel, showing a message box first when the matrix is real.
		/// </summary>
		public Complex[,] ElementComplex
		{
			get 
			{ 
				if(ctype)
					return cel;
				else
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Consider Element","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					
					return cel;
				}
			} 
		}
		/// <summary>
		/// Setting the flag neither converts nor allocates storage, so el or cel must already match
		/// the new value before elements are accessed.
		/// </summary>
		public bool TypeComplex 
		{ 
			get 
			{ 
				return ctype; 
			} 
			set
			{
				ctype = value;
			}
		}
		/// <summary>
		/// Defaults to real; only the complex constructor and SetSizeComplex turn it on.
		/// </summary>
		private bool ctype = false;
		#endregion

		#region Constructors
		public Matrix()
		{
		}
		/// <summary>
		/// Copies into a fresh array, so later changes to x do not reach the matrix.
		/// </summary>
		public Matrix(double[,] x)
		{
			sr = x.GetLength(0);
			sc = x.GetLength(1);
			
			el = new double[sr, sc];
			for(int i = 0; i<sr; i++)
			{
				for(int j = 0; j<sc; j++)
				   el[i,j] = x[i,j];
			}
		}
		public Matrix(Complex[,] x)
		{
			sr = x.GetLength(0);
			sc = x.GetLength(1);
			
			cel = new Complex[sr, sc];
			for(int i = 0; i<sr; i++)
			{
				// Each entry is rebuilt from its parts, giving the matrix values independent of x.
				for(int j = 0; j<sc; j++)
					cel[i,j] = new Complex(x[i,j].Real, x[i,j].Imaginary);
			}

			ctype = true;
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Reads and writes el directly with no ctype check; complex matrices use the
		/// three-argument indexer.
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
		/// Called as m["c", i, j]; the string only selects this overload over the real indexer.
		/// </summary>
		public Complex this[string a, int whereRow, int whereColumn]
		{
			get
			{
				return cel[whereRow, whereColumn];
			}
			set
			{
				cel[whereRow, whereColumn] = value;
			}
		}
		public void Set(int whereRow, int whereColumn, double number)
		{
			el[whereRow, whereColumn] = number;
		}
		/// <summary>
		/// Writes the two parts into the existing cel entry instead of storing number itself, so
		/// later edits to number do not reach the matrix.
		/// </summary>
		public void Set(int whereRow, int whereColumn, Complex number)
		{
			cel[whereRow, whereColumn].Real = number.Real;
			cel[whereRow, whereColumn].Imaginary = number.Imaginary;
		}
		/// <summary>
		/// Allocates a new zero-filled el, discarding prior contents and leaving ctype as it was.
		/// </summary>
		public void SetSize(int sizeOfRow, int sizeOfColumn)
		{
			sr = sizeOfRow;
			sc = sizeOfColumn;
			
			el = new double[sizeOfRow, sizeOfColumn];
		}

		public void SetSizeComplex(int sizeOfRow, int sizeOfColumn)
		{
			sr = sizeOfRow;
			sc = sizeOfColumn;
			
			cel = new Complex[sizeOfRow, sizeOfColumn];
			// Filling every slot with Complex(0, 0) gives Set(i, j, Complex) an entry to write its
			// parts into.
			for(int i = 0; i<sr; i++)
			{
				for(int j = 0; j<sc; j++)
					cel[i,j] = new Complex(0,0);
			}
			ctype = true;
		}
		/// <summary>
		/// Zeroes values strictly inside (-1e-8, 1e-8), treating real and imaginary parts
		/// separately: 3e-9 + 2i becomes 0 + 2i, while exactly 1e-8 is kept.
		/// </summary>
		public void Chop()
		{
			int i, j;
			if(ctype)
			{
				for(i = 0; i<sr; i++)
				{
					for(j = 0; j<sc; j++)
					{
						if(cel[i,j].Real<1.0e-8 && cel[i,j].Real>-1.0e-8)
							cel[i,j].Real = 0;
						if(cel[i,j].Imaginary<1.0e-8 && cel[i,j].Imaginary>-1.0e-8)
							cel[i,j].Imaginary = 0;
					}
				}
			}
			else
			{
				for(i = 0; i<sr; i++)
				{
					for(j = 0; j<sc; j++)
					{
						if(el[i,j]<1.0e-8 && el[i,j]>-1.0e-8)
							el[i,j] = 0;
					}
				}
			}
		}
		/// <summary>
		/// Builds a new matrix of swapped size with the same type, moving (i, j) to (j, i); a 2×3
		/// input gives a 3×2 result.
		/// </summary>
		public Matrix Transpose
		{
			get
			{
				Matrix x = new Matrix();
				int i, j;
				
				if(ctype)
				{
					x.SetSizeComplex(sc, sr);
					for(i = 0; i<sr; i++)
					{
						for(j = 0; j<sc; j++)
							x.Set(j,i,cel[i,j]);
					}
				}
				else
				{
					x.SetSize(sc, sr);
					for(i = 0; i<sr; i++)
					{
						for(j = 0; j<sc; j++)
							x.Set(j,i,el[i,j]);
					}
				}

				return x;
			}
		}
		#endregion
		
		#region Operator overloading
		/// <summary>
		/// Result type follows c; in the complex branch a is lifted to Complex(a, 0) before each
		/// product.
		/// </summary>
		public static Matrix operator *(double a, Matrix c)
		{
			Matrix x = new Matrix();
			Complex z;
			int i, j;
			
			
			if(c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(a,0);
						x.Set(i,j,z*c.ElementComplex[i,j]);
					}
				}
			}
			else
			{
				x.SetSize(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
						x.Set(i,j,a*c.Element[i,j]);
				}
			}

			return x;
		}
		/// <summary>
		/// Scalar multiplication commutes, so this order reuses the one above.
		/// </summary>
		public static Matrix operator *(Matrix c, double a)
		{
			return a*c;
		}
		/// <summary>
		/// Always yields a complex matrix, lifting real entries of c to Complex(v, 0).
		/// </summary>
		public static Matrix operator *(Complex a, Matrix c)
		{
			Matrix x = new Matrix();
			Complex z;
			int i, j;
			
			if(c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						x.Set(i,j,a*c.ElementComplex[i,j]);
					}
				}
			}
			else
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(c.Element[i,j],0);
						x.Set(i,j,a*z);
					}
				}
			}

			return x;
		}
		public static Matrix operator *(Matrix c, Complex a)
		{
			return a*c;
		}
		/// <summary>
		/// The result is complex when either operand is, with real entries lifted to Complex(v, 0).
		/// The size comes from c, so a needs at least c's rows and columns.
		/// </summary>
		public static Matrix operator +(Matrix a, Matrix c)
		{
			Matrix x = new Matrix();
			Complex z;
			int i, j;

			if(a.TypeComplex && c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						x.Set(i,j,a.ElementComplex[i,j]+c.ElementComplex[i,j]);
					}
				}
			}
			else if(a.TypeComplex && !c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(c.Element[i,j],0);
						x.Set(i,j,a.ElementComplex[i,j]+z);
					}
				}
			}
			else if(!a.TypeComplex && c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(a.Element[i,j],0);
						x.Set(i,j,z+c.ElementComplex[i,j]);
					}
				}
			}
			else
			{
				x.SetSize(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						x.Set(i,j,a.Element[i,j]+c.Element[i,j]);
					}
				}
			}

			return x;
		}
		/// <summary>
		/// Same branching and size rule as addition, computing a minus c entry by entry.
		/// </summary>
		public static Matrix operator -(Matrix a, Matrix c)
		{
			Matrix x = new Matrix();
			Complex z;
			int i, j;

			if(a.TypeComplex && c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						x.Set(i,j,a.ElementComplex[i,j]-c.ElementComplex[i,j]);
					}
				}
			}
			else if(a.TypeComplex && !c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(c.Element[i,j],0);
						x.Set(i,j,a.ElementComplex[i,j]-z);
					}
				}
			}
			else if(!a.TypeComplex && c.TypeComplex)
			{
				x.SetSizeComplex(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(a.Element[i,j],0);
						x.Set(i,j,z-c.ElementComplex[i,j]);
					}
				}
			}
			else
			{
				x.SetSize(c.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						x.Set(i,j,a.Element[i,j]-c.Element[i,j]);
					}
				}
			}

			return x;
		}
		/// <summary>
		/// Treats c as a column: x[i] = Σ a[i,j]·c[j] over j below c.Size. A 2×3 matrix times a
		/// length-3 vector gives length 2, complex if either operand is.
		/// </summary>
		public static Vector operator *(Matrix a, Vector c)
		{
			Vector x = new Vector();
			Complex z;
			int i, j;
			
			if(a.TypeComplex && c.TypeComplex)
			{	
				x.SetSizeComplex(a.SizeOfRow);
				for(i = 0; i<x.Size; i++)
				{	
					z = new Complex(0,0);
					for(j = 0; j<c.Size; j++)
						z = z+a.ElementComplex[i,j]*c.ElementComplex[j];
					x.Set(i, z);
				}
			}
			else if(a.TypeComplex && !c.TypeComplex)
			{	
				x.SetSizeComplex(a.SizeOfRow);
				for(i = 0; i<x.Size; i++)
				{	
					z = new Complex(0,0);
					for(j = 0; j<c.Size; j++)
					{	
						Complex z1;
						z1 = new Complex(c.Element[j],0);
						z = z+a.ElementComplex[i,j]*z1;
					}
					x.Set(i, z);
				}
			}
			else if(!a.TypeComplex && c.TypeComplex)
			{	
				x.SetSizeComplex(a.SizeOfRow);
				for(i = 0; i<x.Size; i++)
				{	
					z = new Complex(0,0);
					for(j = 0; j<c.Size; j++)
					{	
						Complex z1;
						z1 = new Complex(a.Element[i,j],0);
						z = z+z1*c.ElementComplex[j];
					}
					x.Set(i, z);
				}
			}
			else
			{
				x.SetSize(a.SizeOfRow);
				for(i = 0; i<x.Size; i++)
				{
					double r = 0;
					for(j = 0; j<c.Size; j++)
						r = r+a.Element[i,j]*c.Element[j];
					x.Set(i, r);
				}
			}

			return x;
		}
		/// <summary>
		/// Treats c as a row: x[i] = Σ c[j]·a[j,i], giving a vector of a.SizeOfColumn entries.
		/// </summary>
		public static Vector operator *(Vector c, Matrix a)
		{
			Vector x = new Vector();
			Complex z;
			int i, j;
			
			if(a.TypeComplex && c.TypeComplex)
			{	
				x.SetSizeComplex(a.SizeOfColumn);
				for(i = 0; i<x.Size; i++)
				{	
					z = new Complex(0,0);
					for(j = 0; j<c.Size; j++)
						z = z+c.ElementComplex[j]*a.ElementComplex[j,i];
					x.Set(i, z);
				}
			}
			else if(a.TypeComplex && !c.TypeComplex)
			{	
				x.SetSizeComplex(a.SizeOfColumn);
				for(i = 0; i<x.Size; i++)
				{	
					z = new Complex(0,0);
					for(j = 0; j<c.Size; j++)
					{	
						Complex z1;
						z1 = new Complex(c.Element[j],0);
						z = z+z1*a.ElementComplex[j,i];
					}
					x.Set(i, z);
				}
			}
			else if(!a.TypeComplex && c.TypeComplex)
			{	
				x.SetSizeComplex(a.SizeOfColumn);
				for(i = 0; i<x.Size; i++)
				{	
					z = new Complex(0,0);
					for(j = 0; j<c.Size; j++)
					{	
						Complex z1;
						z1 = new Complex(a.Element[j,i],0);
						z = z+c.ElementComplex[j]*z1;
					}
					x.Set(i, z);
				}
			}
			else
			{
				x.SetSize(a.SizeOfColumn);
				for(i = 0; i<x.Size; i++)
				{
					double r = 0;
					for(j = 0; j<c.Size; j++)
						r = r+c.Element[j]*a.Element[j,i];
					x.Set(i, r);
				}
			}
			return x;
		}

		/// <summary>
		/// The result is a.SizeOfRow × c.SizeOfColumn, summing over a.SizeOfColumn, which c's row
		/// count must cover; 2×3 times 3×4 gives 2×4.
		/// </summary>
		public static Matrix operator *(Matrix a, Matrix c)
		{
			Matrix x = new Matrix();
			Complex z;
			int i, j, k;

			if(a.TypeComplex && c.TypeComplex)
			{
				x.SetSizeComplex(a.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(0,0);
						for(k = 0; k<a.SizeOfColumn; k++)
						{
							z = z+a.ElementComplex[i,k]*c.ElementComplex[k,j];
						}
						x.Set(i,j,z);
					}
				}
			}
			else if(a.TypeComplex && !c.TypeComplex)
			{
				x.SetSizeComplex(a.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(0,0);
						for(k = 0; k<a.SizeOfColumn; k++)
						{
							Complex z1;
							z1 = new Complex(c.Element[k,j],0);
							z = z+a.ElementComplex[i,k]*z1;
						}
						x.Set(i,j,z);
					}
				}
			}
			else if(!a.TypeComplex && c.TypeComplex)
			{
				x.SetSizeComplex(a.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						z = new Complex(0,0);
						for(k = 0; k<a.SizeOfColumn; k++)
						{
							Complex z1;
							z1 = new Complex(a.Element[i,k],0);
							z = z+z1*c.ElementComplex[k,j];
						}
						x.Set(i,j,z);
					}
				}
			}
			else
			{
				x.SetSize(a.SizeOfRow, c.SizeOfColumn);
				for(i = 0; i<x.SizeOfRow; i++)
				{
					for(j = 0; j<x.SizeOfColumn; j++)
					{
						double r = 0;
						for(k = 0; k<a.SizeOfColumn; k++)
							r = r+a.Element[i,k]*c.Element[k,j];
						x.Set(i,j,r);
					}
				}
			}

			return x;
		}
		#endregion
	}


	/// <summary>
	/// Adds determinant, trace, inverse and eigenvalues for matrices with as many rows as columns.
	/// The helper objects below live with the instance and are reused by each call.
	/// </summary>
	public class SquareMatrix : Matrix
	{
		#region PeldaRa objects of various classes to be created
		/// <summary>
		/// Determinant and InverseMatrix read Sign and RowPermutation from this object after
		/// ludcmp, so each read reflects the latest decomposition on this instance.
		/// </summary>
		Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Ludcmp obj1 = new Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Ludcmp();
		Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Lubksb obj2 = new Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Lubksb();
		Balanc obj3 = new Balanc();
		Elmhes obj4 = new Elmhes();
		Hqr obj5 = new Hqr();
		#endregion
		
		#region Constructors
		public SquareMatrix() : base()
		{
		}
		public SquareMatrix(double[,] x) : base(x)
		{
		}
		public SquareMatrix(Complex[,] x) : base(x)
		{
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Determinant of a real square matrix (in base class)
		/// </summary>
		public double Determinant
		{
			get
			{
				if(!TypeComplex)
				{
					double d1;
					
					d1 = 1;
					int i, j;
					double [,] ell;
					ell = new double[SizeOfRow, SizeOfColumn];
					for(i = 0; i<SizeOfRow; i++)
					{
						for(j = 0; j<SizeOfColumn; j++)
							ell[i,j] = Element[i,j];
					}
					// ludcmp runs on the copy ell because the code then reads ell's diagonal as
					// the decomposition; the determinant is obj1.Sign times the product of that
					// diagonal.
					obj1.ludcmp(ell);
					d1 *= obj1.Sign;

					//note: all Indices start at 0 for results... from other calculations
					for(j = 0; j<SizeOfRow; j++)
						d1 *= ell[j,j];

					return d1;
				}
				else
				{
					// A complex matrix gets a message box and 0.
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Consider DeterminantComplex","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					return 0;
				}
			}
		}
		/// <summary>
		/// Determinant of a square matrix.
		/// Complanation: http://mathworld.wolfram.com/Determinant.html
		/// </summary>
		public Complex DeterminantComplex
		{
			// Cofactor expansion along row 0. A 2×2 uses ad − bc directly, and larger sizes sum
			// ElementComplex[0,i]·(−1)^i·minor(0,i) through SubmatrixDeterminant, which recurses
			// back here, so the work grows factorially with size.
			get
			{
				SquareMatrix x;
				Complex z;
				if(TypeComplex)
				{
					
					if(SizeOfRow==2)
					{
						return ElementComplex[0,0]*ElementComplex[1,1]-ElementComplex[1,0]*ElementComplex[0,1];
					}
					else
					{
						x = new SquareMatrix(ElementComplex);
						z = new Complex(0,0);
						for(int i = 0; i<x.SizeOfColumn; i++)
						{
							
							// Math.Pow(-1, i) alternates the signs +, −, +, … across the columns.
							z = z+ElementComplex[0,i]*(SubmatrixDeterminant(x,0,i)*Math.Pow(-1,i));
						}
						return z;
					}
				}
				else
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Consider Determinant","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					z = new Complex(1,0);
					return z;
				}
			}
		}
		/// <summary>
		/// Builds the minor with row x and column y removed, shifting indices at or past the
		/// removed ones by one. For a 3×3 with x = 0 and y = 1, the minor is [[a10, a12], [a20,
		/// a22]].
		/// </summary>
		private Complex SubmatrixDeterminant(SquareMatrix a, int x, int y)
		{
			if(a.SizeOfRow==2)
			{
				return a.ElementComplex[0,0]*a.ElementComplex[1,1]-a.ElementComplex[1,0]*a.ElementComplex[0,1];
			}
			else
			{
				Complex[,] ell = new Complex[a.SizeOfRow-1, a.SizeOfColumn-1];
				for(int i = 0; i<a.SizeOfRow-1; i++)
				{
					for(int j = 0; j<a.SizeOfColumn-1; j++)
					{
						if(i<x && j<y)
							ell[i,j] = a.ElementComplex[i,j];
						if(i<x && j>=y)
							ell[i,j] = a.ElementComplex[i,j+1];
						if(i>=x && j<y)
							ell[i,j] = a.ElementComplex[i+1,j];
						if(i>=x && j>=y)
							ell[i,j] = a.ElementComplex[i+1,j+1];
					}
				}
				SquareMatrix M = new SquareMatrix(ell);
				return M.DeterminantComplex;
			}
		}
		/// <summary>
		/// Sum of the diagonal of el; complex matrices get a message box and 0.
		/// </summary>
		public double Trace
		{
			get
			{
				if(!TypeComplex)
				{
					double t = 0;
					for(int i =0; i<SizeOfRow; i++)
						t += Element[i,i];
					return t;
				}
				else
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Consider TraceComplex","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					return 0;
				}
			}
		}
		/// <summary>
		/// Sums the real and imaginary parts of the diagonal separately, then builds one Complex.
		/// </summary>
		public Complex TraceComplex
		{
			get
			{
				if(TypeComplex)
				{
					Complex t;
					double x = 0;
					double y = 0;
					for(int i =0; i<SizeOfRow; i++)
					{
						x += ElementComplex[i,i].Real;
						y += ElementComplex[i,i].Imaginary;
					}
					t = new Complex(x, y);
					return t;
				}
				else
				{
					Complex t = new Complex(0,0);
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Consider Trace","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					return t;
				}
			}
		}
		/// <summary>
		/// Copies the elements, then runs balanc, elmhes and hqr in that order on the copy. hqr
		/// fills d with real parts and e with imaginary parts, so the result is a complex vector
		/// even for a real matrix.
		/// </summary>
		public virtual Vector Eigenvalues
		{
			get
			{
				Vector x;
				if(!TypeComplex)
				{
					double[] d;
					double[] e;
					double[,] s;
					d = new double[SizeOfRow];
					e = new double[SizeOfRow];
					s = new double[SizeOfRow, SizeOfColumn];
					int i,j;
				
					for(i = 0; i<SizeOfRow; i++)
					{
						for(j = 0; j<SizeOfColumn; j++)
							s[i,j] = Element[i,j];
					}
					obj3.balanc(s, SizeOfRow);
					obj4.elmhes(s, SizeOfRow);
					obj5.hqr(s, SizeOfRow, d, e);
					Complex[] l;
					l = new Complex[SizeOfRow];
					for(i = 0; i<SizeOfRow; i++)
						l[i] = new Complex(d[i], e[i]);
					x = new Vector(l);
					return x;
				}
				else
				{ 
					// A complex A = B + iC is embedded as the real 2n×2n block matrix [[B, −C],
					// [C, B]]. Its eigenvalues are those of A together with those of A's entrywise
					// conjugate, so the vector has 2n entries.
					double[] d;
					double[] e;
					double[,] s;
					d = new double[2*SizeOfRow];
					e = new double[2*SizeOfRow];
					s = new double[2*SizeOfRow,2*SizeOfColumn];
					int i,j;
				
					for(i = 0; i<SizeOfRow; i++)
					{
						for(j = 0; j<SizeOfColumn; j++)
						{
							s[i,j] = ElementComplex[i,j].Real;
							s[SizeOfRow+i,j] = ElementComplex[i,j].Imaginary;
							s[i,SizeOfColumn+j] = -ElementComplex[i,j].Imaginary;
							s[SizeOfRow+i,SizeOfColumn+j] = ElementComplex[i,j].Real;
						}
					}
					obj3.balanc(s, 2*SizeOfRow);
					obj4.elmhes(s, 2*SizeOfRow);
					obj5.hqr(s, 2*SizeOfRow, d, e);
					Complex[] l;
					l = new Complex[2*SizeOfRow];
					for(i = 0; i<2*SizeOfRow; i++)
						l[i] = new Complex(d[i], e[i]);
					x = new Vector(l);
					return x;
				}
			}
		}
		/// <summary>
		/// Factors a copy once with ludcmp, then solves against each unit vector e_j with lubksb;
		/// the solution overwrites col and becomes column j of the inverse.
		/// </summary>
		public Matrix InverseMatrix
		{
			get
			{
				Matrix x;
				double[,] ell;
				int i, j;
				double[] col;
				if(!TypeComplex)
				{
					x = new Matrix();
					x.SetSize(SizeOfRow, SizeOfColumn);
					ell = new double[x.SizeOfRow, x.SizeOfColumn];
					for(i = 0; i<x.SizeOfRow; i++)
					{
						for(j = 0; j<x.SizeOfColumn; j++)
							ell[i,j] = Element[i,j];
					}
					obj1.ludcmp(ell);
					col = new double[SizeOfRow];
				
					for(j = 0; j<SizeOfRow; j++)
					{
						for(i = 0; i<SizeOfRow; i++)
							col[i] = 0;
						col[j] = 1;
						obj2.lubksb(ell, obj1.RowPermutation, col);
						for(i = 0; i<SizeOfRow; i++)
							x.Element[i,j] = col[i];
					}
	
					return x;
				}
				else
				{
					x = new Matrix();
					x.SetSizeComplex(SizeOfRow, SizeOfColumn);
					// Uses the same [[B, −C], [C, B]] embedding as Eigenvalues. For A⁻¹ = P + iQ
					// its inverse is [[P, −Q], [Q, P]], so solving for e_j with j < n gives column
					// j's real parts in col[0..n) and its imaginary parts in col[n..2n).
					ell = new double[2*x.SizeOfRow, 2*x.SizeOfColumn];
					for(i = 0; i<x.SizeOfRow; i++)
					{
						for(j = 0; j<x.SizeOfColumn; j++)
						{
							ell[i,j] = ElementComplex[i,j].Real;
							ell[SizeOfRow+i,j] = ElementComplex[i,j].Imaginary;
							ell[i,SizeOfColumn+j] = -ElementComplex[i,j].Imaginary;
							ell[SizeOfRow+i,SizeOfColumn+j] = ElementComplex[i,j].Real;
						}
					}
					obj1.ludcmp(ell);
					col = new double[2*SizeOfRow];
				
					// Only the first n unit vectors are needed, since the other half of the real
					// inverse repeats P and Q.
					for(j = 0; j<SizeOfRow; j++)
					{
						for(i = 0; i<2*SizeOfRow; i++)
							col[i] = 0;
						col[j] = 1;
						obj2.lubksb(ell, obj1.RowPermutation, col);
						for(i = 0; i<SizeOfRow; i++)
						{
							// Writes into the zero entries that SetSizeComplex created.
							x.ElementComplex[i,j].Real = col[i];
							x.ElementComplex[i,j].Imaginary = col[SizeOfRow+i];
						}
					}
					return x;
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Symmetric matrices have real eigenvalues.
	/// </summary>
	public class RealSymmetricMatrix : SquareMatrix
	{
		/// <summary>
		/// Both stay null until Diagonalize runs; the properties below return them as stored.
		/// </summary>
		private Vector eival;
		private Matrix eivec;

		#region Constructors
		public RealSymmetricMatrix() : base()
		{
		}
		public RealSymmetricMatrix(double[,] x) : base(x)
		{
			// The first mismatched pair shows a message box, and construction then throws.
			for(int i =0; i<x.GetLength(0); i++)
			{
				// Starting j at i compares each off-diagonal pair once; any exact inequality
				// counts as a mismatch.
				for(int j = i; j<x.GetLength(1); j++)
				   if(x[j,i] != x[i,j])
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Something Wrong","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						throw;
					}
				}
			}
		}
		#endregion
		
		#region Self-adjoint Matrix methods
		/// <summary>
		/// Runs Jacobi on a copy of el, then passes Jacobi's eigenvalue and eigenvector arrays to
		/// eigsrt and reads them back from the Jacobi object. Any reordering eigsrt does in place
		/// therefore carries into the cached results. These local objects are separate from the
		/// base class helpers.
		/// </summary>
		public void Diagonalize()
		{
			double[,] a;
			a = new double[SizeOfRow, SizeOfColumn];
			for(int i = 0; i<SizeOfRow; i++)
			{
				for(int j = 0; j<SizeOfColumn; j++)
					a[i,j] = Element[i,j];
			}
			Science.Mathematics.PeldaRa.Eigensystems.Jacobi obj1 = new Science.Mathematics.PeldaRa.Eigensystems.Jacobi();
			obj1.jacobi(a);
			Science.Mathematics.PeldaRa.Eigensystems.Eigsrt obj2 = new Science.Mathematics.PeldaRa.Eigensystems.Eigsrt();
			obj2.eigsrt(obj1.Eigenvalues,obj1.Eigenvectors);
			eival = new Vector(obj1.Eigenvalues);
			eivec = new Matrix(obj1.Eigenvectors);
		}
		/// <summary>
		/// Returns the cached result instead of running the balanc/elmhes/hqr path, so it is null
		/// before Diagonalize and does not follow later element changes.
		/// </summary>
		public override Vector Eigenvalues
		{
			get
			{
				return eival;
			}
		}
		/// <summary>
		/// Same caching rule as Eigenvalues.
		/// </summary>
		public Matrix Eigenvectors
		{
			get
			{
				return eivec;
			}
		}
		#endregion
		
	}
}
