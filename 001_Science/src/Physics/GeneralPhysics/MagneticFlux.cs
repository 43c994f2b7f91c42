namespace Science.Physics.GeneralPhysics
{
	using System.Windows.Forms;

	/// <summary>
	/// <para>A magnetic flux is a measure of quantity of magnetism.</para>
	/// </summary>
	public class MagneticFlux : Scalar
	{
		public MagneticFlux()
		{
		}

		///<summary>
		///<para>This is a function that gives a magnetic flux when time is given.</para>
		///</summary>
		public MagneticFlux(Scalar.FunctionOfTime ff) : base (ff)
		{
		}

		///<summary>
		/// <para>This constructor computes a magnetic flux with a magnetic field and a surface and time.</para>
		///</summary>
		public MagneticFlux (MagneticField B, Surface S, Time time)
		{
			// The flux is the dot-product surface integral of B over S at the given time; both the
			// magnitude and the standard deviation are copied.
			Scalar flux = VectorCalculus.SurfaceIntegralDot (B, S, time);
			this.Magnitude = flux.Magnitude;
			this.StandardDeviation = flux.StandardDeviation;
		}

		///<summary>
		///<para>It is the same thing with magnetic flux, but readily shows that the unit is Wb.</para>
		///</summary>
		public double Wb
		{
			set
			{
				Magnitude = value;
			}
			get 
			{
				return Magnitude;
			}
		}

		public override string ToString()
		{
			return base.ToString()+"(Wb)";
		}
	}
}
