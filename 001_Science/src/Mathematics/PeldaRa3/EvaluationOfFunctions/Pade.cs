using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;


namespace Science.Mathematics.PeldaRa3.EvaluationOfFunctions
{
	/// <completionstatus>
	/// Complete
	/// </completionstatus>
	public class Pade
	{
		public Pade() {}

		public Ratfn pade(double[] cof)
		{
			int k, j;
			// Gives n numerator and n denominator terms from 2n + 1 power-series coefficients, so
			// 5 coefficients give a [2/2] approximant.
			int n = (cof.Length - 1) / 2;
			double sum;
			double[,] mat = new double[n, n];
			double[,] matv = new double[n, n];
			double[] d = new double[n];
			double[] x = new double[n];
			double[] num = new double[n + 1];
			double[] denom = new double[n + 1];
			/*Solve linear equations to get coefficients of P and Q*/
			for (k = 0; k < n; k++) {
				x[k] = cof[n + k + 1]; //put solution vector into x.
				// Forms the Toeplitz-shaped system whose solution d gives the denominator
				// coefficients, which come out with reversed sign.
				for (j = 0; j < n; j++) mat[k, j] = cof[k - j + n];
			}
			LUdcmp alu = new LUdcmp(mat);
			alu.solve(x, d);
			// Four rounds of iterative refinement are used because these systems are often badly
			// conditioned.
			for (k = 0; k < 4; k++) alu.mprove(x, d);
			for (k = 0; k < n; k++) {
				sum = cof[k + 1];
				// Numerator coefficients come from convolving the series with the denominator; d
				// enters with a minus sign because denom holds -d.
				for (j = 0; j <= k; j++) sum -= d[j] * cof[k - j];
				x[k] = sum;
			} /*Unscramble return values, and return.*/
			num[0] = cof[0];
			denom[0] = 1.0;
			for (k = 0; k < n; k++) {
				num[k + 1] = x[k];
				denom[k + 1] = -d[k];
			}
			Ratfn returningValue = new Ratfn(num, denom);
			return returningValue;
		}
	}
}
