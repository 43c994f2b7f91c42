/*
 * Gives the mismatch for shooting toward a fitting point xf from both ends. load1 builds the
 * starting state at x1 from v, and load2 builds it at x2 from v[n2..]. Each state is integrated to
 * xf and scored. The return value is score from the x1 side minus score from the x2 side, which is
 * zero when the two solutions join.
 */
using Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations;

namespace Science.Mathematics.PeldaRa3.TwoPointBoundaryValueProblems
{
	public class Shootf
	{
		private int nvar, n2;
		private double x1, x2, xf;
		private Function.ToLastType<double, double[], double[]> load1, load2, d, score;
		
		private double atol, rtol, hmin;
		
		
		public Shootf (int nvarr, int nn2, double xx1, double xx2, double xxf, Function.ToLastType<double, double[], double[]> loadd1, Function.ToLastType<double, double[], double[]> loadd2, Function.ToLastType<double, double[], double[]> dd, Function.ToLastType<double, double[], double[]> scoree)
		{
			nvar = nvarr;
			n2 = nn2;
			x1 = xx1;
			x2 = xx2;
			xf = xxf;

			load1 = loadd1;
			load2 = loadd2;
			d = dd;
			score = scoree;
			
			// Both tolerances are 1e-14 and hmin is 0, so the integrations are kept tight.
			atol = 1.0e-14;
			rtol = atol;
			hmin = 0.0;
		}
		
		public double[] Evaluate(double[] v)
		{
			double[] v2=new double[nvar], v1=new double[nvar], deltaf=new double[nvar];
			// For nvar=3 and n2=1, load1v holds v[1] and v[2].
			double[] load1v=new double[nvar-n2];
			
			int i;
			for(i=0; i<load1v.Length; i++) load1v[i]=v[n2+i];
				
			// Output is saved at steps of a hundredth of the interval from x1 to x2.
			double dxsav = (x2 - x1)/100;
			StepperBase s = new StepperDopr5(nvar);
			s.derivs = d;
			Output outt = new Output(2);
			
			v1 = load1(x1, v);
			
			Odeint ode1 = new Odeint(v1, x1, xf, atol, rtol, dxsav, hmin, outt, s);
			ode1.integrate();
			// Takes the state from column 2 of outt.ysave as the value scored at xf.
			for(i=0; i<nvar; i++) v1[i]=outt.ysave[i, 2];
			deltaf = score(xf, v1);
			
			Output outt2 = new Output(2);
			
			v2 = load2(x2, load1v);
			
			// The stepper s is shared with the first integration.
			Odeint ode2 = new Odeint(v2, x2, xf, atol, rtol, dxsav, hmin, outt2, s);
			ode2.integrate();
			for(i=0; i<nvar; i++) v2[i]=outt2.ysave[i, 2];
			double[] v6 = score(xf, v2);
			
			for(int k=0; k<nvar; k++) deltaf[k]-=v6[k];
			return deltaf;
		}
	}
}
