using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for CircuitRLC.
	/// </summary>
	public class CircuitRLC
	{
		Resistance r;
		Inductance l;
		Capacitance c;

		/// <summary>
		/// constructor
		/// </summary>
		public CircuitRLC()
		{
		}
		/// <summary>
		/// constructor for R, L and C
        /// </summary>
		public CircuitRLC(Resistance R, Inductance L, Capacitance C)
		{
			r = R;
			l = L;
			c = C;
		}
		/// <summary>
		/// norm of impedance
		/// </summary>
		public double Impedance(Frequency f)
		{
			// |Z| = sqrt(R^2 + (XL - XC)^2).
			return Math.Sqrt(r.Ohm * r.Ohm 
                + (l.Reactance(f) - c.Reactance(f)) * (l.Reactance(f) - c.Reactance(f)));
		}
		/// <summary>
		/// phase angle
		/// </summary>
		public double PhaseAngle(Frequency f)
		{
			// Atan yields radians in (-pi/2, pi/2), positive when inductive. Zero resistance gives
			// +-pi/2, or NaN at resonance.
			return Math.Atan((l.Reactance(f) - c.Reactance(f)) / r.Ohm);
		}
		/// <summary>
		/// power factor
		/// </summary>
		public double PowerFactor(Frequency f)
		{
			return Math.Cos(PhaseAngle(f));
		}
		/// <summary>
		/// charge as a function of time
		/// </summary>
		public double Charge(ElectricCharge Qmax, Time t)
		{
			// Damped angular frequency, valid only when underdamped. If R^2/(4L^2) exceeds 1/(LC),
			// the root is NaN.
			double omega = Math.Sqrt(1.0 / l.H / c.F - r.Ohm * r.Ohm / 4.0 / l.H / l.H);

			// Equals Qmax at t = 0 and decays with time constant 2L/R.
			return Qmax.C * Math.Exp(-r.Ohm * t.s / 2.0 / l.H) * Math.Cos(omega * t.s);
		}
	}
}
