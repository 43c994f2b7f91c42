using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for CircuitLC.
	/// </summary>
	public class CircuitLC
	{
		Inductance l;
		Capacitance c;

		/// <summary>
		/// constructor
		/// </summary>
		public CircuitLC()
		{
		}
		/// <summary>
		/// constructor
		/// </summary>
		public CircuitLC(Inductance L, Capacitance C)
		{
			l = L;
			c = C;
		}
		/// <summary>
		/// natural frequency
		/// </summary>
		public double NaturalFrequency
		{
			get
			{
				// Gives f = 1/(2*pi*sqrt(LC)) in hertz, not angular frequency. For example, L = 1
				// H and C = 1 F give about 0.159 Hz.
				return 1.0 / (2.0 * Math.PI) / Math.Sqrt(l.H * c.F);
			}
		}
	}
}
