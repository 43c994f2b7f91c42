/*
 * Solves a radial eigenvalue problem as a boundary value problem by shooting from both ends to the
 * midpoint end. State slot 0 holds the energy, kept constant. Slots 1–2 hold the value and
 * derivative integrated outward from the origin; slots 3–4 hold the same integrated in the
 * mirrored coordinate 2·end − x from the outer boundary. EquationWithBoundaryCondition adjusts the
 * energy and the value at the origin until both halves agree at end. Solve then joins the halves
 * into arrays over 0..2·end, multiplied by r^qn.
 */
using System;
using Science.Physics;
using Science.Mathematics;
using static Science.Mathematics.Function;
using Science.Mathematics.VectorCalculus;
using Science.Mathematics.OrdinaryDifferentialEquation;

namespace Science.Physics.QuantumMechanics
{
	public class SchroedingerEquation3D
	{
		/// <summary>
		/// Must be assigned through PotentialEnergy before Solve, because Derivs calls it on every
		/// step.
		/// </summary>
		DoubleToDouble potential = null;

		int numberOfVariables = 5;
		int numberOfParameters = 2;
		double start = 0.0;
		double end = 5.0;
		int qn = 0;
        double coeff = 0.0;
		double energyguess = -1.0;
		/// <summary>
		/// Initial derivative of the outer solution at the outer boundary. It is also added to
		/// numerator and denominator in the match test, so two zero values give a ratio of 1.
		/// </summary>
		double slope = 1e-15;
		double atzero = 1.0;
		bool ok;

		double[] waveFunctionR;
		double[] waveFunction;
		double[] waveFunctionD;
		double energy;

		public SchroedingerEquation3D()
		{
		}
		/// <summary>
		/// Stores half the boundary, because integration stops at the midpoint. For example, 10
		/// gives end = 5, and the mirrored half covers 5..10.
		/// </summary>
		public double RadialBoundary
		{
			set { end = value / 2.0; }
		}
		public int OrbitalQuantumNumber
		{
			set { qn = value; }
		}
		public double CoefficientOfSingularAtOrigin
		{
			set { coeff = value; }
		}
		public DoubleToDouble PotentialEnergy
		{
			set { potential = value; }
		}
		public double EnergyGuess
		{
			set { energyguess = value; }
		}
		public double SlopeGuess
		{
			set { slope = value; }
		}
		public double ValueAtOriginGuess
		{
			set { atzero = value; }
		}
		public bool SolvedQ
		{
			get { return ok; }
		}
		public double[] WaveFunctionRadialCoordinate
		{
			get { return waveFunctionR; }
		}
		public double[] WaveFunction
		{
			get { return waveFunction; }
		}
		public double[] WaveFunctionDerivative
		{
			get { return waveFunctionD; }
		}
		public double Energy
		{
			get { return energy; }
		}

		public void Solve()
		{
			DoubleDoubleAToDoubleA f = new DoubleDoubleAToDoubleA(ValuesAtStart);
			DoubleDoubleADoubleAToDoubleA r = new DoubleDoubleADoubleAToDoubleA(RestrictionOfContinium);
			BoundaryCondition bc = new BoundaryCondition(start, f, end, r);

			DoubleDoubleAToDoubleA dv = new DoubleDoubleAToDoubleA(Derivs);
			EquationWithBoundaryCondition od = new EquationWithBoundaryCondition();
			od.FirstDerivativeFunction = dv;
			od.Condition = bc;

			double[] parameters = new double[numberOfParameters];
			parameters[0] = energyguess;
			parameters[1] = atzero;
			od.InitialGuess = parameters;
            od.ApproximateInterval = 0.001;
			od.Solve();

			// ok is false when inner/outer values or derivatives at end differ by more than 0.1%
			// in ratio. For example, 1.0005 passes and 1.002 fails.
			if (Math.Abs((Convert.ToDouble(od.Solution[1][od.X.Count - 1]) + slope)
				/ (Convert.ToDouble(od.Solution[3][od.X.Count - 1]) + slope) - 1.0) > 0.001
				|| Math.Abs((Convert.ToDouble(od.Solution[2][od.X.Count - 1]) + slope)
				/ (Convert.ToDouble(od.Solution[4][od.X.Count - 1]) + slope) - 1.0) > 0.001)
			{
				ok = false;
			}
			else ok = true;

			// Twice the grid size: the first half is the inner solution, the second half the outer
			// solution in reversed order.
			this.waveFunctionR = new double[od.X.Count * 2];
			this.waveFunction = new double[od.X.Count * 2];
			this.waveFunctionD = new double[od.X.Count * 2];

			for (int i =0; i < od.X.Count; i++)
			{
				waveFunctionR[i] = Convert.ToDouble(od.X[i]);
				// Applies the r^qn factor, with the product rule for the derivative. For qn = 0
				// the direct branch avoids Math.Pow(0, -1) = Infinity, which times 0 would give
				// NaN at r = 0.
				waveFunction[i] = Math.Pow(waveFunctionR[i], qn) * Convert.ToDouble(od.Solution[1][i]);
				if (qn == 0)
					waveFunctionD[i] = Convert.ToDouble(od.Solution[2][i]);
				else
					waveFunctionD[i] = qn * Math.Pow(waveFunctionR[i], qn - 1) * Convert.ToDouble(od.Solution[1][i])
										+ Math.Pow(waveFunctionR[i], qn) * Convert.ToDouble(od.Solution[2][i]);
			}

			for (int i = 0; i < od.X.Count; i++)
			{
				// Maps back to radius: with end = 5, x = 4.9 becomes r = 5.1.
				waveFunctionR[od.X.Count + i] = 2.0 * end - 1.0 * Convert.ToDouble(od.X[od.X.Count - 1 - i]);
				waveFunction[od.X.Count + i] = Math.Pow(waveFunctionR[od.X.Count + i], qn) * Convert.ToDouble(od.Solution[3][od.X.Count - 1 - i]);
				if (qn == 0)
					waveFunctionD[od.X.Count + i] = Convert.ToDouble(od.Solution[4][od.X.Count - 1 - i]);
				else
					waveFunctionD[od.X.Count + i] = qn * Math.Pow(waveFunctionR[od.X.Count + i], qn - 1) * Convert.ToDouble(od.Solution[3][od.X.Count - 1 - i])
										+ Math.Pow(waveFunctionR[od.X.Count + i], qn) * Convert.ToDouble(od.Solution[4][od.X.Count - 1 - i]);
			}

			// Energy is constant along the solution (dv[0] = 0), so any grid point gives it.
			energy = Convert.ToDouble(od.Solution[0][0]);
		}
		private double[] ValuesAtStart(double start, double[] p)
		{
			double[] v = new double[numberOfVariables];
			v[0] = p[0];
			v[1] = p[1];
            // Starting derivative at the origin. For example, coeff = -1, qn = 0 and p[1] = 1 give
            // -1.
            v[2] = coeff * p[1] / (qn+1);
			// The outer solution starts at zero with derivative slope at r = 2·end.
			v[3] = 0.0;
			v[4] = slope;
			return v;
		}
		private double[] RestrictionOfContinium(double end, double[] v, double[] p)
		{
			double[] boundaryValue = new double[numberOfParameters];
			// Residuals driven to zero: mismatch in value and in derivative at the midpoint.
			boundaryValue[0] = v[1] - v[3];
			boundaryValue[1] = v[2] - v[4];
			return boundaryValue;
		}
		private double[] Derivs(double x, double[] y)
		{
			double[] dv = new double[y.Length];
			dv[0] = 0.0;
			dv[1] = y[2];
			// Radial equation y'' = 2(V − E)y − (2qn + 2)/x·y'. Near the origin x is replaced by
			// 1e-12 to avoid dividing by zero.
			if (Math.Abs(x) > 1.0e-12) dv[2] = 2.0 * (potential(x) * y[1] - y[0] * y[1]) - (2.0 * qn + 2.0) / x * y[2];
			else dv[2] = 2.0 * (potential(1.0e-12) * y[1] - y[0] * y[1]) - (2.0 * qn + 2.0) / 1.0e-12 * y[2];
			// Since r = 2·end − x, dr = −dx, so the first-order terms flip sign. The potential and
			// the 1/r term are evaluated at that r.
			dv[3] = -1.0 * y[4];
			dv[4] = -2.0 * (potential(2.0 * end - x) * y[3] - y[0] * y[3]) + (2.0 * qn + 2.0)/ (2.0 * end - x) * y[4];
			return dv;
		}
	}
}
