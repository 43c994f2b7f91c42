using System;
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for FactorizationAeqSLSi.cs
	/// A = S * L * S^(-1) = similar matrix
	/// S : Nonsingular matrix.
	/// </summary>
	public class FactorizationAeqSLSi
	{
		MatrixComplex S;
		MatrixComplex L;

		double[,] a;

		public FactorizationAeqSLSi(Matrix A)
		{
			// Copies A into a plain array that the eigen solver works on.
			a=new double[A.SizeOfRow,A.SizeOfColumn];
			for(int i=0;i<a.GetLength(0);i++)
			{
				for(int j=0;j<a.GetLength(1);j++)
					a[i,j]=A[i,j];
			}

			S=new MatrixComplex(A.SizeOfRow,A.SizeOfColumn);
			L=new MatrixComplex(A.SizeOfRow,A.SizeOfColumn);
		}

		/// <summary>
		/// Fills L with the eigenvalues on its diagonal and S with matching eigenvectors in its
		/// columns.
		/// </summary>
		public void Compute()
		{
			Unsymmeig unsymmeig=new Unsymmeig(a);

			for(int i=0;i<a.GetLength(0);i++)
			{
				L[i,i]=unsymmeig.wri[i];
			}

			
			for(int i=0;i<a.GetLength(0);i++)
			{
				// Eigenvalues with imaginary part below 1e-10 are treated as real and take column
				// i as a real eigenvector.
				if(System.Math.Abs(unsymmeig.wri[i].Imaginary)<1e-10) // the eigenvalue is  real.
				{
					for(int j=0;j<a.GetLength(1);j++)
					{
						S[j,i].Real=unsymmeig.zz[j,i];
						S[j,i].Imaginary=0;
					}
				}
				else
				{
					// A complex pair takes columns i and i+1 as real and imaginary parts; the
					// conjugate eigenvector goes in column i+1.
					for(int j=0;j<a.GetLength(1);j++) // a two dimensional matrix is A=P+V*i; jth - component]
					{
						S[j,i].Real=unsymmeig.zz[j,i];
						S[j,i].Imaginary=unsymmeig.zz[j,i+1];
					}

					for(int j=0;j<a.GetLength(1);j++) // a two dimensional matrix is A=P-V*i; (j+1)th component]
					{
						S[j,i+1].Real=unsymmeig.zz[j,i];
						S[j,i+1].Imaginary=-unsymmeig.zz[j,i+1];
					}
					// Skips the partner column already filled for the conjugate eigenvalue.
					i++;
				}
			}
		}

		public MatrixComplex Eigenvectors   // read
		{
			get { return S; }
		}

		public MatrixComplex Eigenvalues // read
		{
			get { return L; }
		}
	}
}
