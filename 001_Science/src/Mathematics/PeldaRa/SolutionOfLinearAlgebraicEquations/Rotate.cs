using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Applies to rows i and i+1 of r and qt the rotation with cos = a/sqrt(a^2+b^2) and
	/// sin = b/sqrt(a^2+b^2). r is n x n upper triangular from row i on.
	/// </summary>
	class Rotate
	{
		public Rotate()
		{
		}

		public void rotate(double[,] r, double[,] qt, int n, int i, double a, double b)
		{
			int j;
			double c, fact, s, w, y;
			if (a == 0.0) {
				c = 0.0;
				s = (b >= 0.0 ? 1.0 : -1.0);
			} else if (Math.Abs(a) > Math.Abs(b)) {
				fact = b / a;
				c = Function.SIGN(1.0 / Math.Sqrt(1.0 + (fact * fact)), a);
				s = fact * c;
			} else {
				fact = a / b;
				s = Function.SIGN(1.0 / Math.Sqrt(1.0 + (fact * fact)), b);
				c = fact * s;
			}
			for (j = i; j < n; j++) {
				y = r[i, j];
				w = r[i + 1, j];
				r[i, j] = c * y - s * w;
				r[i + 1, j] = s * y + c * w;
			}
			for (j = 0; j < n; j++) {
				y = qt[i, j];
				w = qt[i + 1, j];
				qt[i, j] = c * y - s * w;
				qt[i + 1, j] = s * y + c * w;
			}
		}
	}
}
