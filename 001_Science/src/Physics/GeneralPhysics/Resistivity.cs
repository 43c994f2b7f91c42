namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for Resistivity.
	/// </summary>
	public class Resistivity : Scalar
	{
		/// <summary>
		/// constructor
		/// </summary>
		public Resistivity()
		{
		}
		/// <summary>
		/// constructor
		/// </summary>
		public Resistivity(Resistance R, Length l, Area A)
		{
			// rho = R*A/l. For example, 2 ohm, 1e-6 m^2 and 1 m give 2e-6 ohm m. A zero length
			// divides by zero.
			Magnitude = R.Ohm * A.mSQUARE / l.m;
		}
		/// <summary>
		/// in ohm meter
		/// </summary>
		public double Ohmm
		{
			get{ return Magnitude; }
			set{ Magnitude = value; }
		}
		/// <summary>
		/// to string
		/// </summary>
		public override string ToString()
		{
			return base.ToString() + "(Ohmm)";
		}
	}
}
