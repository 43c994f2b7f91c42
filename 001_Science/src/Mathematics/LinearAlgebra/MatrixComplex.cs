namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Provides several functions of complex matrix.
	/// </summary>
	public class MatrixComplex
	{
		/// <summary>
		/// Size of row.
		/// </summary>
		protected int sr;

		/// <summary>
		/// Size of column.
		/// </summary>
		protected int sc;

		/// <summary>
		/// Complex matrix.
		/// </summary>
		protected Complex[,] cel;

		/// <summary>
		/// Gets number of rows.
		/// </summary>
		public int SizeOfRow
		{
			get
			{
				return sr;
			}
		}

		/// <summary>
		/// Gets number of columns.
		/// </summary>
		public int SizeOfColumn
		{
			get
			{
				return sc;
			}
		}

		/// <summary>
		/// Initializes a new instance of the MatrixComplex class.
		/// The numberOfRows and numberOfColumns should be positive number.
		/// </summary>
		/// <param name="numberOfRows">Number of rows.</param>
		/// <param name="numberOfColumns">Number of columns.</param>
		public MatrixComplex(int numberOfRows, int numberOfColumns)
		{
			sr=numberOfRows;
			sc=numberOfColumns;
			// Each element gets its own Complex instance, because other members write Real and
			// Imaginary in place through the indexer.
			cel=new Complex[sr,sc];
			for(int i=0;i<sr;i++)
			{
				for(int j=0;j<sc;j++)
					cel[i,j]=new Complex(0.0,0.0);
			}
		}

		/// <summary>
		/// Initializes a new instance of the MatrixComplex class.
		/// </summary>
		/// <param name="x">Two dimensional array of Complex.</param>
		public MatrixComplex(Complex[,] x)
		{
			sr=x.GetLength(0);
			sc=x.GetLength(1);
			cel=new Complex[sr,sc];
			for(int i=0;i<sr;i++)
			{
				for(int j=0;j<sc;j++)
					cel[i,j]=new Complex(x[i,j].Real,x[i,j].Imaginary);
			}
		}

		/// <summary>
		/// Gets or sets matrix element.
		/// </summary>
		public Complex this[int whereRow, int whereColumn]
		{
			get
			{
				// Returns the stored object itself; changing its Real or Imaginary changes this
				// matrix.
				return cel[whereRow,whereColumn];
			}

			set
			{
				cel[whereRow,whereColumn]=value;
			}
		}

		/// <summary>
		/// Computes Transpose of MatrixComplex.
		/// </summary>
		public MatrixComplex Transpose
		{
			get
			{
				// The result is sc by sr, so a 2x3 input gives a 3x2 result.
				MatrixComplex MatrixComplex=new MatrixComplex(sc,sr);
				for(int i=0;i<sr;i++)
				{
					for(int j=0;j<sc;j++)
					{
						MatrixComplex[j,i].Real=cel[i,j].Real;
						MatrixComplex[j,i].Imaginary=cel[i,j].Imaginary;
					}
				}
				return MatrixComplex;
			}
		}

		/// <summary>
		/// Computes Conjugate-transpose of MatrixComplex.
		/// </summary>
		public MatrixComplex ConjugateTranspose
		{
			get
			{
				MatrixComplex MatrixComplex=new MatrixComplex(sc,sr);
				for(int i=0;i<sr;i++)
				{
					for(int j=0;j<sc;j++)
					{
						MatrixComplex[j,i].Real=cel[i,j].Real;
						// Only the imaginary sign flips, giving the conjugate transpose.
						MatrixComplex[j,i].Imaginary=-cel[i,j].Imaginary;
					}
				}
				return MatrixComplex;
			}
		}

		/// <summary>
		/// Returns component MatrixComplex that is multiplied a.
		/// </summary>
		/// <param name="a">Constant of double</param>
		/// <param name="c">MatrixComplex</param>
		public static MatrixComplex operator *(double a, MatrixComplex c)
		{
			MatrixComplex z=new MatrixComplex(c.SizeOfRow,c.SizeOfColumn);
			for(int i=0;i<z.SizeOfRow;i++)
			{
				for(int j=0;j<z.SizeOfColumn;j++)
				{
					z[i,j].Real=a*c[i,j].Real;
					z[i,j].Imaginary=a*c[i,j].Imaginary;
				}
			}
			return z;
		}

		/// <summary>
		/// Returns component MatrixComplex that is multiplied a.
		/// </summary>
		/// <param name="c">MatrixComplex</param>
		/// <param name="a">Constant of double</param>
		public static MatrixComplex operator *(MatrixComplex c, double a)
		{
			return a*c;
		}

		/// <summary>
		/// Returns component MatrixComplex that is multiplied a.
		/// </summary>
		/// <param name="a">Constant of Complex</param>
		/// <param name="c">MatrixComplex</param>
		public static MatrixComplex operator *(Complex a, MatrixComplex c)
		{
			MatrixComplex z=new MatrixComplex(c.SizeOfRow,c.SizeOfColumn);
			for(int i=0;i<z.SizeOfRow;i++)
			{
				for(int j=0;j<z.SizeOfColumn;j++)
				{
					Complex ax=a*c[i,j];
					z[i,j].Real=ax.Real;
					z[i,j].Imaginary=ax.Imaginary;
				}
			}
			return z;
		}

		/// <summary>
		/// Returns component MatrixComplex that is multiplied a.
		/// </summary>
		/// <param name="c">MatrixComplex</param>
		/// <param name="a">Constant of Complex</param>
		public static MatrixComplex operator *(MatrixComplex c, Complex a)
		{
			return a*c;
		}

		/// <summary>
		/// Returns summantion of components.
		/// </summary>
		public static MatrixComplex operator +(MatrixComplex a, MatrixComplex c)
		{
			// The result size is taken from c, so a must have at least as many rows and columns as
			// c.
			MatrixComplex z=new MatrixComplex(c.SizeOfRow,c.SizeOfColumn);
			for(int i=0;i<z.SizeOfRow;i++)
			{
				for(int j=0;j<z.SizeOfColumn;j++)
				{
					Complex s=a[i,j]+c[i,j];
					z[i,j].Real=s.Real;
					z[i,j].Imaginary=s.Imaginary;
				}
			}
			return z;
		}

		/// <summary>
		/// Returns sub of components.
		/// </summary>
		public static MatrixComplex operator -(MatrixComplex a, MatrixComplex c)
		{
			MatrixComplex z=new MatrixComplex(c.SizeOfRow,c.SizeOfColumn);
			for(int i=0;i<z.SizeOfRow;i++)
			{
				for(int j=0;j<z.SizeOfColumn;j++)
				{
					Complex s=a[i,j]-c[i,j];
					z[i,j].Real=s.Real;
					z[i,j].Imaginary=s.Imaginary;
				}
			}
			return z;
		}

		/// <summary>
		/// Returns matrix multiplied Vector.
		/// Please consider whether Vector is as a row vector or a column vector.
		/// The column vector is default vector in the calculation by the display. Please also remember
		/// that the bracket is multiplied from inner side.
		/// </summary>
		/// <param name="a">MatrixComplex</param>
		/// <param name="c">Vector</param>
		public static VectorComplex operator *(MatrixComplex a, VectorComplex c)
		{
			// The inner loop runs over c.Size, which should equal a.SizeOfColumn.
			VectorComplex z=new VectorComplex(a.SizeOfRow);
			for(int i=0;i<z.Size;i++)
			{
				Complex s=new Complex(0.0,0.0);
				for(int j=0;j<c.Size;j++)
					s+=a[i,j]*c[j];
				z[i].Real=s.Real;
				z[i].Imaginary=s.Imaginary;
			}
			return z;
		}

		/// <summary>
		/// Returns Vector multiplied matrix.
		/// Please consider whether Vector is as a row vector or a column vector.
		/// The column vector is default vector in the calculation by the display. Please also remember
		/// that the bracket is multiplied from inner side.
		/// </summary>
		/// <param name="c">Vector</param>
		/// <param name="a">MatrixComplex</param>
		public static VectorComplex operator *(VectorComplex c, MatrixComplex a)
		{
			// Row vector times matrix: z[i] is the sum over j of c[j]*a[j,i], so c.Size should
			// equal the number of rows.
			VectorComplex z=new VectorComplex(a.SizeOfColumn);
			for(int i=0;i<z.Size;i++)
			{
				Complex s=new Complex(0.0,0.0);
				for(int j=0;j<c.Size;j++)
					s+=c[j]*a[j,i];
				z[i].Real=s.Real;
				z[i].Imaginary=s.Imaginary;
			}
			return z;
		}

		/// <summary>
		/// Returns matrix multiplied matrix.
		/// The column vector is default vector in the calculation by the display. Please also remember
		/// that the bracket is multiplied from inner side.
		/// </summary>
		/// <param name="a">MatrixComplex</param>
		/// <param name="c">MatrixComplex</param>
		public static MatrixComplex operator *(MatrixComplex a, MatrixComplex c)
		{
			MatrixComplex z=new MatrixComplex(a.SizeOfRow,c.SizeOfColumn);
			for(int i=0;i<z.SizeOfRow;i++)
			{
				for(int j=0;j<z.SizeOfColumn;j++)
				{
					Complex s=new Complex(0.0,0.0);
					// The inner dimension comes from a.SizeOfColumn, so c needs at least that many
					// rows.
					for(int l1=0;l1<a.SizeOfColumn;l1++)
					{
						s+=(a[i,l1]*c[l1,j]);
					}
					z[i,j].Real=s.Real;
					z[i,j].Imaginary=s.Imaginary;
				}
			}
			return z;
		}

		/// <summary>
		/// Chops the components whose magnitude is smaller than 1.0e-8.
		/// </summary>
		public void Chop()
		{
			for(int i=0;i<sr;i++)
			{
				for(int j=0;j<sc;j++)
				{
					// Real and imaginary parts are zeroed independently, so 1e-9+2i becomes 0+2i.
					if(cel[i,j].Real<1.0e-8 && cel[i,j].Real>-1.0e-8)
						cel[i,j].Real=0;
					if(cel[i,j].Imaginary<1.0e-8 && cel[i,j].Imaginary>-1.0e-8)
						cel[i,j].Imaginary=0;
				}
			}
		}

		/// <summary>
		/// Converts this instance to string type.
		/// </summary>
		public override string ToString()
		{
			// Elements are separated by five spaces and rows end with CRLF, with one extra blank
			// line at the end.
			string all="";
			for(int i=0;i<SizeOfRow;i++)
			{
				for(int j=0;j<SizeOfColumn;j++)
					all=all+this[i,j].ToString()+"     ";
				all+="\r\n";
			}
			all+="\r\n";
			return all;
		}
	}
}
