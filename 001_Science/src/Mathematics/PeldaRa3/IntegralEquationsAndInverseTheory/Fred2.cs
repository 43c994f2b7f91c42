namespace Science.Mathematics.PeldaRa3.IntegralEquationsAndInverseTheory {
	using Science.Mathematics.PeldaRa3.IntegrationOfFunctions;
	using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
	/// <summary>
	/// Solves linear Fredholm equations of the second kind.  Returns vector x of length n
	/// containing the abscissas of the n-point Gauss-Legendre quadrature formula, and
	/// the solution vector f of length n. Need first to call fred2.
	/// </summary>
	public class Fred2 {
		private Function.ToLastType<double, double> g;
		private Function.ToLastType<double, double, double> ak;
		private double a, b;
		private int n;
		public double [] t, f, w;

		public Fred2() {}

		/// <summary>
		/// Nystrom method: replaces the integral by an n-point Gauss-Legendre sum and solves (I - K
		/// W) f = g at the nodes.
		/// </summary>
		public void fred2(double aa, double bb, int nn, Function.ToLastType<double,double> gg, 
			Function.ToLastType<double, double,double> akk) {
			a=aa;
			b=bb;
			n=nn;
			g=gg;
			ak =akk;
			t=new double[n];
			f=new double[n];
			w=new double[n];

			double [,] omk=new double[n,n];
			Gauleg gauleg=new Gauleg();
			gauleg.gauleg(a, b, t, w);
			double delta;
			for (int i=0;i<n;i++) { 
				for (int j=0;j<n;j++) {
					if (i==j) delta=1.0;
					else delta=0.0;
					omk[i,j]=delta-ak.Invoke(t[i],t[j])*w[j];
				}
				f[i]=g.Invoke(t[i]);
			}
			LUdcmp lu=new LUdcmp(omk);
			// Solving in place is allowed here; f holds g on entry and the solution at the nodes
			// on return.
			lu.solve(f,f);
		}

		/// <summary>
		///  Must call fred2 first. x is a double value, return value is the value of the
		///  solution at x.
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public double fredin(double x) {
			double sum=0.0;
			for (int j=0;j<n;j++) sum +=ak.Invoke(x,t[j])*w[j]*f[j];
			return g.Invoke(x)+sum;
		}
	}
}
