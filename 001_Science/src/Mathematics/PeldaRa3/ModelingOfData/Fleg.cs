namespace Science.Mathematics.PeldaRa3.ModelingOfData
{
	public class Fleg
	{
		int fleg_nl = 10;

		public Fleg() {}

		public double[] fleg(double x)
		{
			/*Fitting routine for an expansion with nl=fleg nl terms of Legendre polynomials, evaluated using the recurrence relation as in eqn (5.5.1).*/
			int j;
			double d, f2, twox;
			double[] answer = new double[fleg_nl];
			answer[0] = 1;
			answer[1] = x;
			if (fleg_nl > 2) {
				twox = 2.0 * x;
				f2 = x;
				d = 1.0;
				// Legendre recurrence j P_j = (2j-1) x P_{j-1} - (j-1) P_{j-2}; f2 holds (2j-1)x
				// and d holds j.
				for (j = 2; j < fleg_nl; j++) {
					d += 1.0;
					f2 += twox;
					// With x = 0.5, P2 = (1.5*0.5 - 1)/2 = -0.125.
					answer[j] = (f2 * answer[j - 1] - (d - 1.0) * answer[j - 2]) / d;
				}
			}
			return answer;
		}
	}
}
