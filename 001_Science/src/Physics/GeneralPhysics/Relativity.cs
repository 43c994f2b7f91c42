namespace Science.Physics.GeneralPhysics
{
	using System;

	/// <summary>
	/// Special relativity: rest energy, time dilation, length contraction, momentum, total energy
	/// and the Lorentz transformation of a velocity.
	/// </summary>
	public class Relativity
	{
		public Relativity()
		{
		}

		/// <summary>
		/// gamma = 1/sqrt(1 - v^2/c^2).
		/// </summary>
		private static double Gamma(Velocity v)
		{
			double c = Constant.SpeedOfLightInVacuum;

			return 1.0 / Math.Sqrt(1.0 - v.mPERs * v.mPERs / (c * c));
		}

		///<summary>
		///<para>Rest energy m c^2 in J.</para>
		///</summary>
		public static double RestEnergy(Mass m)
		{
			return m.kg * Constant.SpeedOfLightInVacuum * Constant.SpeedOfLightInVacuum;
		}

		///<summary>
		///<para>Time interval gamma t seen by an observer for whom the clock moves with v; t is the proper time.</para>
		///</summary>
		public static Time TimeDilation(Time properTime, Velocity v)
		{
			Time t = new Time();

			t.s = Gamma(v) * properTime.s;

			return t;
		}

		///<summary>
		///<para>Length L0/gamma seen by an observer for whom the object moves with v; L0 is the proper length.</para>
		///</summary>
		public static Length LengthContraction(Length properLength, Velocity v)
		{
			Length l = new Length();

			l.m = properLength.m / Gamma(v);

			return l;
		}

		///<summary>
		///<para>Relativistic momentum gamma m v.</para>
		///</summary>
		public static Momentum Momentum(Mass m, Velocity v)
		{
			Momentum p = new Momentum();
			double gamma = Gamma(v);

			p.X = gamma * m.kg * v.X;
			p.Y = gamma * m.kg * v.Y;
			p.Z = gamma * m.kg * v.Z;

			return p;
		}

		///<summary>
		///<para>Total energy gamma m c^2 in J.</para>
		///</summary>
		public static double TotalEnergy(Mass m, Velocity v)
		{
			return Gamma(v) * RestEnergy(m);
		}

		///<summary>
		///<para>Lorentz transformation of a velocity: u is measured in a frame S, and uPrime receives the</para>
		///<para>velocity measured in a frame S' that moves with v relative to S,</para>
		///<para>uPrime = (u/gamma - v + gamma/(gamma+1) (u.v) v/c^2) / (1 - u.v/c^2).</para>
		///<para>Along v this is (u - v)/(1 - u v/c^2); across v it is u/(gamma (1 - u.v/c^2)).</para>
		///</summary>
		public static void LorentzTransformationForVelocity(Velocity u, Velocity uPrime, Velocity v)
		{
			double c2 = Constant.SpeedOfLightInVacuum * Constant.SpeedOfLightInVacuum;
			double gamma = Gamma(v);
			double uv = u.X * v.X + u.Y * v.Y + u.Z * v.Z;
			double denominator = 1.0 - uv / c2;
			double parallel = gamma / (gamma + 1.0) * uv / c2;

			uPrime.X = (u.X / gamma - v.X + parallel * v.X) / denominator;
			uPrime.Y = (u.Y / gamma - v.Y + parallel * v.Y) / denominator;
			uPrime.Z = (u.Z / gamma - v.Z + parallel * v.Z) / denominator;
		}
	}
}
