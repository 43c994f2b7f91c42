/*
 * Finds the eigenvalue mu(m,n) of a second-order equation for m=2 and n=5, once for each of the
 * three values in rhs, by shooting from both ends toward a fitting point at x=0. Each pass sets
 * the fields cc2 and gmma, which derivs and load1p read. It then builds a Shootf from the load,
 * derivative and score delegates and lets Newt adjust v until the two shots agree. Results or
 * failures are appended to sss.
 */
namespace Science.Mathematics.PeldaRa3.TwoPointBoundaryValueProblems
{
	public class Sphfpt
	{
		int m = 2, n = 5;
		double cc2;
		double gmma;
		double dx = 0.0001;
		public string sss;

		public Sphfpt() {}

		public void sphfpt()
		{
			int nvar = 2 + 1;
			int m1 = 1;
			int nb = 3;
			double[] v = new double[nvar];
			int k;
			int ne = m1;
			double[] rhs = {
				-1,
				1,
				16
			};
			int n2 = nvar;
			Function.ToLastType<double, double[], double[]> load = this.load1p;
			Function.ToLastType<double, double[], double[]> load2 = this.load2p;
			Function.ToLastType<double, double[], double[]> score = this.scorep;
			Function.ToLastType<double, double[], double[]> derive = this.derivs;
			for (k = 0; k < nb; k++) {
				gmma = 1.0;
				double j = n;
				// gmma is the product over i=1..m of -0.5*(n+i)*(n-i+1)/i; for m=2, n=5 that is
				// (-15)*(-7)=105.
				for (int i = 1; i <= m; i++) gmma *= (-0.5) * (n + i) * ((j--) / i); //use eqn 6.1.15.
				// For k=0 (rhs=-1) the guess is 30-6-0.5=23.5.
				v[0] = n * (n + 1.0) - m * (m + 1.0) + rhs[k] / 2.0;
				v[2] = v[0];
				v[1] = gmma * (1.0 - (v[2] - rhs[k]) * dx / (2 * (m + 1))); //Initial vlaue for v1, near x = -1, from eqn 17.4.72.
				double x1 = -1.0 + dx, x2 = 1.0 - dx; //Avoid singular endpoints.
				double xf = 0.0; //Fitting point.
				cc2 = rhs[k]; //Set global variable! Pass c2 to Derivs.
				Shootf shootf = new Shootf(n2, ne, x1, x2, xf, load, load2, derive, score);
				Science.Mathematics.VectorCalculus.Newt newt = new Science.Mathematics.VectorCalculus.Newt();
				Function.ToLastType<double[], double[]> evaluate = shootf.Evaluate;
				newt.newt(v, evaluate);
				if (newt.Check) sss += ("shootf failed; bad initial guess\r\n");
				else {
					sss += ("    mu(m,n)\r\n");
					sss = sss + v[0] + "\r\n";
				}
			}
		}

		double[] scorep(double xf, double[] y)
		{
			double[] answer = new double[y.Length];
			for (int i = 0; i < 3; i++) answer[i] = y[i];
			return answer;
		}

		double[] derivs(double x, double[] y)
		{
			double[] returnderivs = new double[y.Length];
			returnderivs[0] = y[1];
			// The division by 1-x*x is why x1 and x2 stay dx inside -1 and 1.
			returnderivs[1] = (2.0 * x * (m + 1.0) * y[1] - (y[2] - cc2 * x * x) * y[0]) / (1.0 - x * x);
			returnderivs[2] = 0.0;
			return returnderivs;
		}

		double[] load1p(double x1, double[] v1)
		{
			double[] answers = new double[3];
			// Here n-m=3 is odd, so the starting value takes the sign -gmma.
			double sign = ((n - m) % 2) == 1 ? -gmma : gmma;
			answers[2] = v1[0];
			answers[1] = -(answers[2] - cc2) * sign / (2.0 * (m + 1.0));
			answers[0] = sign + answers[1] * dx;
			return answers;
		}

		double[] load2p(double x2, double[] v2)
		{
			double[] answers = new double[3];
			answers[2] = v2[1];
			answers[0] = v2[0];
			answers[1] = (answers[2] - cc2) * answers[0] / (2.0 * (m + 1.0));
			return answers;
		}
	}
}
