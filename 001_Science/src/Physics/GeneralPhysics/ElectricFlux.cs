using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>Phi
	/// </summary>
	public class ElectricFlux:Scalar
	{
		/// <summary>Constructor. </summary>
		public ElectricFlux():base()
		{
		}
		
		/// <summary>Constructor
		/// E(t)} is a function of time, recomputed at each time interval.
		/// </summary>
		public ElectricFlux(FunctionOfTime f):base(f)
		{
		}
		
		/// <summary>Constructor. </summary>
		/// <param name="E">Electric field</param>
		/// <param name="S">Surface</param>
		/// <param name="time">Time</param>
		public ElectricFlux(ElectricField E, Surface S, Time time) : base()
		{
			// Surface integral of E·dA at the given time. Its standard deviation is carried over
			// as well.
			Scalar v = VectorCalculus.SurfaceIntegralDot(E, S, time);
			Magnitude = v.Magnitude;
			StandardDeviation = v.StandardDeviation;
		}

		/// <summary> Standard unit: electric field across surface </summary>
		public double NmSQUAREPERC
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

		/// <summary>String with units of electric flux </summary>
		public override string ToString()
		{
			return base.ToString() + "(Vm)";
		}
	}
}
