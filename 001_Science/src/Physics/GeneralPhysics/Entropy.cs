using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Represents a entropy as a scalar quantity.
	/// </summary>
	public class Entropy:Scalar
	{
		Heat q;
		double W;
		public Entropy()
		{}
		/// <summary>
		/// The entropy difference dS = dQ/dT/T.
		/// </summary>

		public double Difference(Heat Q, Temperature Ti, Temperature Tf)
		{
			q = Q;
			DoubleToDouble f1 = new DoubleToDouble(this.dQOVERdTOVERT);
			Integration1D dS = new Integration1D(f1);
			dS.From = Ti.K;
			dS.To = Tf.K;
			dS.Compute();
			return dS.Result;
		}

		/// <summary>
		/// The entropy value in Joules per Kelvin.
		/// </summary>
		public double JPERK
		{
			get
			{
				return Magnitude;
			}
			set
			{
				Magnitude = value;
			}
		}

		private double dQOVERdTOVERT(double T)
		{
			return q.DerivativeWithRespectToTemperature.Invoke(T)/T;
		}

		/// <summary>
		/// Computes/returns the entropy in J/K from the number of microstates W. Use this before output!
		/// </summary>
		public double NumberOfMicrostates
		{
			get
			{
				return W;
			}
			// Also sets Magnitude = k ln W. W = 1 gives 0; W = 0 gives negative infinity and W < 0
			// gives NaN.
			set
			{
				W = value;
				Magnitude = Constant.BolzmannConstant * System.Math.Log(W);
			}
		}

		public override string ToString()
		{
			return base.ToString() + "(J/K)";
		}
	}
}
