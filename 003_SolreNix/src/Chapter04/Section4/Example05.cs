/*
 * Runs a QR factorization on a 3×3 matrix built from three column vectors and prints its
 * orthonormal factor, then the hand-computed columns for comparison.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter04.Section4
{
	public class Example05
	{
		private string result;
		public Example05()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			Vector[] columns = new Vector[3];
			columns[0] = new Vector(3);
			columns[0][0] = 1;
			columns[0][1] = -1;
			columns[0][2] = 0;
			columns[1] = new Vector(3);
			columns[1][0] = 2;
			columns[1][1] = 0;
			columns[1][2] = -2;
			columns[2] = new Vector(3);
			columns[2][0] = 3;
			columns[2][1] = -3;
			columns[2][2] = 3;
			Matrix a = new Matrix(columns);
			FactorizationAeqQR qr = new FactorizationAeqQR(a);
			qr.Compute();
			result += qr.Orthonormal.ToString() + "\r\n";
			// Gram–Schmidt on (1,−1,0), (2,0,−2) and (3,−3,3) subtracts earlier projections to
			// leave (1,−1,0), (1,1,−2) and (1,1,1), which are then divided by √2, √6 and √3.
			Vector[] columns_ = new Vector[3];
			columns_[0] = new Vector(3);
			columns_[0][0] = 1/Math.Sqrt(2);
			columns_[0][1] = -1/Math.Sqrt(2);
			columns_[0][2] = 0;
			columns_[1] = new Vector(3);
			columns_[1][0] = 1/Math.Sqrt(6);
			columns_[1][1] = 1/Math.Sqrt(6);
			columns_[1][2] = -2/Math.Sqrt(6);
			columns_[2] = new Vector(3);
			columns_[2][0] = 1/Math.Sqrt(3);
			columns_[2][1] = 1/Math.Sqrt(3);
			columns_[2][2] = 1/Math.Sqrt(3);
			Matrix q_ = new Matrix(columns_);
			result += q_.ToString() + "\r\n";
		}
	}
}
