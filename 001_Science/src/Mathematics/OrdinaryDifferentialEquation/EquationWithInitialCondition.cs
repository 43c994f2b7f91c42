/*
 * Advances an ODE system by a single Bsstep step from an initial condition. Set
 * FirstDerivativeFunction, Condition and TrialStepSize, then call Solve. It evaluates the
 * derivative at the start point, uses unit error scales and a tolerance of 1e-9, and copies back
 * the point reached, the step taken and the suggested next step. Solution returns y.
 */
using Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations;

namespace Science.Mathematics.OrdinaryDifferentialEquation
{
	public class EquationWithInitialCondition
	{
		private Function.DoubleDoubleAToDoubleA fdf;
		private double[] y,dydx,yscale;
		private InitialCondition ic;
		private double xx,hdid,hnext,htry; // variables for bssteps

		public EquationWithInitialCondition(){}

		public Function.DoubleDoubleAToDoubleA FirstDerivativeFunction
		{
			set{fdf=value;}
		}

		public InitialCondition Condition
		{
			set{ic=value;}
		}
		
		public void Solve()
		{
			y=ic.Value;
			dydx=fdf(ic.At,y);
			yscale=new double[y.Length];
			for(int i=0; i<yscale.Length; i++) yscale[i]=1.0; // Default value 
		
			Bsstep bs=new Bsstep();
			// The step starts at ic.At; X then holds the point reached.
			bs.X=ic.At;
			// htry is 0 unless TrialStepSize was set before Solve.
			bs.bsstep(y,dydx,y.Length,htry,1.0e-9,yscale,fdf);
			xx=bs.X;
			hdid=bs.Hdid;
			hnext=bs.Hnext;
		}
		public double IndependentVariable
		{
			get{return xx;}
			set{xx=value;}
		}
		public double TrialStepSize
		{
			get{return htry;}
			set{htry=value;}
		}
		public double ActualStepSize
		{
			get{return hdid;}
		}
		public double NextStepSize
		{
			get{return hnext;}
		}
		public double[] Solution
		{
			get{return y;}
		}
	}

}
