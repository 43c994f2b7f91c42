/*
 * Turns a two-point boundary problem into a function of free starting parameters. Evaluate builds
 * initial values from v through load, integrates the system d from x1 to x2 with the adaptive
 * Dopr5 stepper, and returns what score computes from the final state.
 */
namespace Science.Mathematics.PeldaRa3.TwoPointBoundaryValueProblems
{
    public class Shoot
    {
        private int nvar;
	    private double x1,x2;
	    private Function.ToLastType<double, double[], double[]> load;
	    private Function.ToLastType<double, double[], double[]> d;
	    private Function.ToLastType<double, double[], double[]> score;
	    private double atol,rtol,hmin;
        public Shoot (int nvarr, double xx1, double xx2,
		    Function.ToLastType<double, double[], double[]> loadd, 
		    Function.ToLastType<double, double[], double[]> dd, 
		    Function.ToLastType<double, double[], double[]> scoree) 
        {
	        nvar=nvarr;
	        x1=xx1;
	        x2=xx2;
	        load=loadd;
	        d=dd;
	        score=scoree;
            // Tolerances are fixed at 1e-14 for both absolute and relative error, and a minimum
            // step of zero is passed to the integrator.
            atol = 1.0E-14;
            rtol = atol;
            hmin = 0.0;
        }

        public double[] Evaluate(double[] v) 
        {
          double[] y = new double[nvar];

	        // The first trial step is one hundredth of the interval.
	        double dx=(x2-x1)/100;
	        y=load(x1,v);
	        IntegrationOfOrdinaryDifferentialEquations.StepperBase 
                s = new IntegrationOfOrdinaryDifferentialEquations.StepperDopr5(nvar);
            // The stepper calls d for every derivative, so it must be set before integrate runs.
            s.derivs = d;
	        IntegrationOfOrdinaryDifferentialEquations.Output 
                out1 = new IntegrationOfOrdinaryDifferentialEquations.Output(2);
	        IntegrationOfOrdinaryDifferentialEquations.Odeint 
                ode = new IntegrationOfOrdinaryDifferentialEquations.Odeint (y,x1,x2,atol,rtol,dx,hmin,out1,s);
	        ode.integrate();
	        // Column 2 of the saved output is copied into y, the array that load returned, and y
	        // is then passed with x2 to score.
	        for (int i=0;i<nvar;i++) y[i]=out1.ysave[i,2];
	        return score(x2,y);
        }
    }
}
