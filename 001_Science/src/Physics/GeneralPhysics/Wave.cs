/*
 * Computes wave quantities on a string from linear density μ = m/l.
 */
using System;

namespace Science.Physics.GeneralPhysics
{
	public class Wave
	{
		public Wave()
		{
		}
		static public double SpeedOfWaveOnString(Force tension,Mass m,Length l)
		{
			double densityprime = m.kg/l.m;	// Linear mass density
			// For example, 100 N with 0.01 kg over 1 m gives 100 m/s.
			return Math.Sqrt(tension.N/densityprime);
		}
		static public double RateOfEnergyTransferOnString(SinusoidalWave y,Mass m,Length l)
		{
			double densityprime = m.kg/l.m;	// Linear mass density
			// P = ½·μ·ω²·A²·v.
			double P = 0.5*densityprime*(y.AngularFrequency*y.AngularFrequency)*(y.Amplitude*y.Amplitude)*y.Speed;
			return P;
		}
	}
}
