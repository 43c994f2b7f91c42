namespace Science.Physics.QuantumMechanics
{
	using System;
	using Science.Mathematics;
	using static Science.Mathematics.Function;
	using Science.Mathematics.OrdinaryDifferentialEquation;

	/// <summary>
	/// Provides Schroedinger equation solver for radial wave function.
	/// </summary>
	public class SchroedingerEquation2D
	{
		private Mathematics.Function.DoubleToDouble potential;
		private bool ok;
		private double[] waveFunctionR;
		private double[] waveFunction;
		private double[] waveFunctionD;
		private double energy;

		/// <summary>
		/// The variables are E, then R and R' integrated from the origin, then R and R' integrated
		/// from the outer side.
		/// </summary>
		private int numberOfVariables=5;
		private int numberOfParameters=2;
		private double start=0.0;
		private double end=5.0;
		private int qn=0;
		private double coeff=0.0;

		private double energyguess=1.0;
		private double slope=-1.0e-15;
		private double atzero=1.0;
	
		/// <summary>
		/// Constructor
		/// </summary>
		public SchroedingerEquation2D()
		{
		}

		/// <summary>
		/// Sets radial boundary condition.
		/// </summary>
		public double RadialBoundary
		{
			set
			{
				// Both sides are integrated up to a meeting point at half the radial boundary, so
				// end is that midpoint.
				end=value/2;
			}
		}

		/// <summary>
		/// Sets azimuthal quantum number.
		/// </summary>
		public int AzimuthalQuantumNumber
		{
			set
			{
				qn=value;
			}
		}

		/// <summary>
		/// Sets coefficient of singular at origin.
		/// </summary>
		public double CoefficientOfSingularAtOrigin
		{
			set
			{
				coeff=value;
			}
		}

		/// <summary>
		/// Sets a function of potential energy.
		/// </summary>
		public Science.Mathematics.Function.DoubleToDouble PotentialEnergy
		{
			set
			{
				potential=value;
			}
		}

		/// <summary>
		/// Sets an initial guess for the slover.
		/// </summary>
		public double EnergyGuess
		{
			set
			{
				energyguess=value;
			}
		}

		/// <summary>
		/// Sets an initial guess for the slover.
		/// </summary>
		public double SlopeGuess
		{
			set
			{
				slope=value;
			}
		}

		/// <summary>
		/// Sets an initial guess for the slover.
		/// </summary>
		public double ValueAtOriginGuess
		{
			set
			{
				atzero=value;
			}
		}

		/// <summary>
		/// Gets wheter the solver is sucessed or not.
		/// </summary>
		public bool SolvedQ
		{
			get
			{
				return ok;
			}
		}

		/// <summary>
		/// Get radial coordinate of the wave function.
		/// </summary>
		public double[] WaveFunctionRadialCoordinate
		{
			get
			{
				return waveFunctionR;
			}
		}

		/// <summary>
		/// Get the wave function.
		/// </summary>
		public double[] WaveFunction
		{
			get
			{
				return waveFunction;
			}
		}

		/// <summary>
		/// Gets the derivative of wave function.		
		/// </summary>
		public double[] WaveFunctionDerivative
		{
			get
			{
				return waveFunctionD;
			}
		}
		
		/// <summary>
		/// Gets the energy eigenvalue.
		/// </summary>
		public double Energy
		{
			get
			{
				return energy;
			}
		}

		/// <summary>
		/// Excutes the solver.
		/// </summary>
		public void Solve()
		{
			DoubleDoubleAToDoubleA vas=new DoubleDoubleAToDoubleA(ValuesAtStart);
			DoubleDoubleADoubleAToDoubleA rci=new DoubleDoubleADoubleAToDoubleA(RestrictionOfContinium);
			BoundaryCondition cond=new BoundaryCondition(start, vas, end, rci);
			DoubleDoubleAToDoubleA des=new DoubleDoubleAToDoubleA(Derivs);
			EquationWithBoundaryCondition slv=new EquationWithBoundaryCondition();
			slv.FirstDerivativeFunction=des;
			slv.Condition=cond;
			double[] ip=new double[numberOfParameters];
			ip[0]=energyguess;
			ip[1]=atzero;
			slv.InitialGuess=ip;
			slv.ApproximateInterval=1.0e-3;
			slv.Solve();

			// Success means both halves agree at the midpoint to within 1e-3 relative difference.
			// slope is added equally to the numerator and the denominator.
			if(Math.Abs((Convert.ToDouble(slv.Solution[1][slv.X.Count-1])+slope)/(Convert.ToDouble(slv.Solution[3][slv.X.Count-1])+slope)-1.0)>1.0e-3
				|| Math.Abs((Convert.ToDouble(slv.Solution[2][slv.X.Count-1])+slope)/(Convert.ToDouble(slv.Solution[4][slv.X.Count-1])+slope)-1.0)>1.0e-3)
			{
				ok=false;
			}
			else
				ok=true;

			// The arrays are twice as long: the first half holds the origin side and the second
			// half holds the mirrored outer side.
			waveFunctionR=new double[slv.X.Count*2];
			waveFunction=new double[slv.X.Count*2];
			waveFunctionD=new double[slv.X.Count*2];

			for(int i=0;i<slv.X.Count;i++)
			{
				waveFunctionR[i]=Convert.ToDouble(slv.X[i]);
				// The wave function is r^|qn| times the reduced solution, and its derivative
				// follows from the product rule.
				waveFunction[i]=Math.Pow(waveFunctionR[i],Math.Abs(qn))*Convert.ToDouble(slv.Solution[1][i]);
				if(qn==0)
					waveFunctionD[i]=Convert.ToDouble(slv.Solution[2][i]);
				else
					waveFunctionD[i]=Math.Abs(qn)*Math.Pow(waveFunctionR[i],Math.Abs(qn)-1.0)*Convert.ToDouble(slv.Solution[1][i])+Math.Pow(waveFunctionR[i],Math.Abs(qn))*Convert.ToDouble(slv.Solution[2][i]);
			}
			for(int i=0;i<slv.X.Count;i++)
			{
				// The outer side is integrated in the reflected coordinate x, where r = 2*end - x.
				// Points are reversed so that radius keeps increasing.
				waveFunctionR[slv.X.Count+i]=2.0*end-1.0*Convert.ToDouble(slv.X[slv.X.Count-1-i]);
				waveFunction[slv.X.Count+i]=Math.Pow(waveFunctionR[slv.X.Count+i],Math.Abs(qn))*Convert.ToDouble(slv.Solution[3][slv.X.Count-1-i]);
				if(qn==0)
					waveFunctionD[slv.X.Count+i]=Convert.ToDouble(slv.Solution[4][slv.X.Count-1-i]);
				else
					waveFunctionD[slv.X.Count+i]=Math.Abs(qn)*Math.Pow(waveFunctionR[slv.X.Count+i],Math.Abs(qn)-1.0)*Convert.ToDouble(slv.Solution[3][slv.X.Count-1-i])+Math.Pow(waveFunctionR[slv.X.Count+i],Math.Abs(qn))*Convert.ToDouble(slv.Solution[4][slv.X.Count-1-i]);
				}
			// E has zero derivative, so every point holds the same value.
			energy=Convert.ToDouble(slv.Solution[0][0]);
		}
	
		private double[] ValuesAtStart(double start, double[] p)
		{
			double[] result=new double[numberOfVariables];
			result[0]=p[0];											// E
			result[1]=p[1];											// radial wave function
			// Regular start: R'(0) = coeff*R(0)/(|qn|+1/2).
			result[2]=coeff*p[1]/(Math.Abs(qn)+0.5);				// first derivative of radial wave function
			// The outer-side value starts at zero, with its slope taken from the guess.
			result[3]=0.0;											// x=end
			result[4]=slope;										// first derivative of radial wave function
			return result;
		}

		private double[] RestrictionOfContinium(double end, double[] v, double[] p)
		{
			double[] result=new double[numberOfParameters];
			result[0]=v[1]-v[3];									// difference between two solutions at center
			result[1]=v[2]-v[4];									// difference in derivatives in center
			return result;
		}

		private double[] Derivs(double x, double[] y)
		{
			double[] dydx=new double[y.Length];
			dydx[0]=0.0;											// E
			dydx[1]=y[2];											// first derivative of radial wave function
			// Near r=0, 1e-12 is used instead of x to avoid dividing by zero.
			if(Math.Abs(x)>1.0e-12)
				dydx[2]=2.0*(potential(x)*y[1]-y[0]*y[1])-(2.0*Math.Abs(qn)+1.0)/x*y[2];					// d[y[2]/dr]
			else
				dydx[2]=2.0*(potential(1.0e-12)*y[1]-y[0]*y[1])-(2.0*Math.Abs(qn)+1.0)/1.0e-12*y[2];					// d[y[2]/dr]
			dydx[3]=-y[4];											// first derivative of radial wave function
			// Equation in the reflected coordinate: d/dx = -d/dr, so the signs are flipped.
			dydx[4]=-2.0*(potential(2.0*end-x)*y[3]-y[0]*y[3])+(2.0*Math.Abs(qn)+1.0)/(2.0*end-x)*y[4];
			return dydx;
		}
	}
}
