namespace Science.Mathematics.LinearAlgebra
{
	using System;
	using System.Windows.Forms;
		
	/// <summary>
	/// Provides several functions of Hermitian matrix.
	/// </summary>
	public class HermitianMatrix:MatrixComplex
	{
		private double[] e;
		private VectorComplex[] v;

		/// <summary>
		/// Initializes a new instance of the HermitianMatrix class.
		/// </summary>
		/// <param name="nr">Number of rows.</param>
		/// <param name="nc">Number of columns.</param>
		public HermitianMatrix(int nr, int nc):base(nr, nc)
		{
			Check();
		}

		/// <summary>
		/// Initializes a new instance of the HermitianMatrix class.
		/// </summary>
		/// <param name="x">Two dimensional array of Complex.</param>
		public HermitianMatrix(Complex[,] x):base(x)
		{
			Check();
		}

		/// <summary>
		/// Only the j&gt;=i half is visited, using exact equality. On the diagonal this requires a
		/// zero imaginary part. A mismatch shows a message box and construction then throws.
		/// </summary>
		private void Check()
		{
			for(int i = 0; i < SizeOfRow; i++)
			{
				for(int j = i; j < SizeOfColumn; j++)
				{
					if(!(cel[j,i].Real==cel[i,j].Real))
					{
						try
						{
							throw new Exception();
						}
						catch(Exception)
						{
							MessageBox.Show("Something Wrong","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
							throw;
						}
					}
	
					if(!(cel[j,i].Imaginary==-cel[i,j].Imaginary))
					{
						try
						{
							throw new Exception();
						}
						catch(Exception)
						{
							MessageBox.Show("Something Wrong","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Diagonalizes a HermitianMatrix.
		/// Provides eigenvalue and eigenvectors.
		/// </summary>
		public void Diagonalize()
		{
			// The n x n matrix A+iB is embedded in the real symmetric 2n x 2n matrix
			// [[A,-B],[B,A]], where each eigenvalue of the original appears twice.
			SymmetricMatrix s=new SymmetricMatrix(2*sr,2*sc);
			for(int i=0;i<SizeOfRow;i++)
			{
				for(int j=0;j<SizeOfColumn;j++)
				{
					s[i,j]=cel[i,j].Real;
					s[SizeOfRow+i,j]=cel[i,j].Imaginary;
					s[i,SizeOfColumn+j]=-cel[i,j].Imaginary;
					s[SizeOfRow+i,SizeOfColumn+j]=cel[i,j].Real;
				}
			}
			Science.Mathematics.LinearAlgebra.FactorizationAeqQLQt asqlqt=new Science.Mathematics.LinearAlgebra.FactorizationAeqQLQt(s);
			asqlqt.Compute();
			// e and v stay null until Diagonalize has run.
			e=new double[sr];
			v=new VectorComplex[sr];
			for(int i=0;i<sr;i++)
			{
				// Reads every second eigenpair, at columns 0, 2, 4 and so on. The upper half of a
				// column gives the real part and the lower half the imaginary part.
				e[i]=asqlqt.Eigenvalues[2*i,2*i];
				v[i]=new VectorComplex(sr);
				for(int j=0;j<sr;j++)
				{
					v[i][j].Real=asqlqt.Eigenvectors[j,2*i];
					v[i][j].Imaginary=asqlqt.Eigenvectors[j+sr,2*i];
				}
			}
		}

		/// <summary>
		/// Gets the eigenvalues of the Diagonalize() instance.
		/// </summary>
		public double[] Eigenvalue
		{
			get
			{
				return e;
			}
		}

		/// <summary>
		/// Gets the eigenvectors of the Diagonalize() instance.
		/// </summary>
		public VectorComplex[] EigenvectorComplex
		{
			get
			{
				return v;
			}
		}
	}
}
