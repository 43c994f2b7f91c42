/*
 * Holds a complex square matrix whose constructor checks it for conjugate symmetry, and finds its
 * eigenvalues and eigenvectors by turning it into a real symmetric matrix of twice the size.
 * Diagonalize must run before Eigenvalues or Eigenvectors are read; until then both return null.
 */
namespace Science.Mathematics.LinearAlgebraBasic {
	public class HermitianMatrix : SquareMatrix {
		private Vector eival;
		private Matrix eivec;

		public HermitianMatrix() {}
		public HermitianMatrix(Complex[,] x) : base(x) {
			for (int i = 0; i < x.GetLength(0); ++i) {
				// Starting j at i checks each pair once; on the diagonal, where i equals j, the
				// imaginary test forces that part to be zero.
				for (int j = i; j < x.GetLength(1); ++j) {
					// A Hermitian matrix needs equal real parts across the diagonal and opposite
					// imaginary parts; a mismatch shows a message box, and construction then
					// throws.
					if (x[j, i].Real != x[i, j].Real) {
						try {
							throw new System.Exception();
						} catch (System.Exception) {
							System.Windows.Forms.MessageBox.Show("Something Wrong", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							throw;
						}
					}
					if (x[j, i].Imaginary != -x[i, j].Imaginary) {
						try {
							throw new System.Exception();
						} catch (System.Exception) {
							System.Windows.Forms.MessageBox.Show("Something Wrong", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							throw;
						}
					}
				}
			}
		}

		public void Diagonalize() {
			// The real embedding [[Re, -Im], [Im, Re]] is symmetric when the input is Hermitian,
			// so a real Jacobi routine can handle it; a 1 by 1 input of 3 becomes [[3, 0], [0,
			// 3]].
			double[,] tmp = new double[2 * this.SizeOfRow, 2 * this.SizeOfColumn];
			for (int i = 0; i < this.SizeOfRow; ++i) {
				for (int j = 0; j < this.SizeOfColumn; ++j) {
					tmp[i, j] = this.ElementComplex[i, j].Real;
					tmp[this.SizeOfRow + i, j] = this.ElementComplex[i, j].Imaginary;
					tmp[i, this.SizeOfColumn + j] = -this.ElementComplex[i, j].Imaginary;
					tmp[this.SizeOfRow + i, this.SizeOfColumn + j] = this.ElementComplex[i, j].Real;
				}
			}

			Science.Mathematics.PeldaRa.Eigensystems.Jacobi jacobi = new Science.Mathematics.PeldaRa.Eigensystems.Jacobi();
			jacobi.jacobi(tmp);

			Science.Mathematics.PeldaRa.Eigensystems.Eigsrt eigsrt = new Science.Mathematics.PeldaRa.Eigensystems.Eigsrt();
			eigsrt.eigsrt(jacobi.Eigenvalues, jacobi.Eigenvectors);

			double[] tmp1 = new double[this.SizeOfRow];
			for (int i = 0; i < this.SizeOfRow; ++i) {
				// Each eigenvalue appears twice in the embedding; index 2i takes one from each
				// adjacent pair after sorting, so the 1 by 1 example yields just 3.
				tmp1[i] = jacobi.Eigenvalues[2 * i];
			}
			this.eival = new Vector(tmp1);

			Complex[,] tmp2 = new Complex[this.SizeOfRow, this.SizeOfRow];
			for (int i = 0; i < this.SizeOfRow; ++i) {
				for (int j = 0; j < this.SizeOfRow; ++j) {
					// Row i of the result is eigenvector i, with the top half of column 2i as real
					// parts and the bottom half as imaginary parts.
					tmp2[i, j] = new Complex(jacobi.Eigenvectors[j, 2 * i], jacobi.Eigenvectors[this.SizeOfRow + j, 2 * i]);
				}
			}
			this.eivec = new Matrix(tmp2);
		}

		public override Vector Eigenvalues {
			get { return this.eival; }
		}

		public Matrix Eigenvectors {
			get { return this.eivec; }
		}
	}
}
