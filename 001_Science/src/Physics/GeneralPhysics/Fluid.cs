namespace Science.Physics.GeneralPhysics
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// <para>Fluid is a continuous amorphous substance that has no fixed shape, yielding easily to external pressure.</para>
	/// </summary>
	public class Fluid
	{
		Density rho;

		public Fluid (Density rho)
		{
			this.rho = rho;
		}

		///<summary>
		///<para>This is a method to get a buoyant force in a fluid.</para>
		///</summary>
		public Force BuoyantForce (Volume V)
		{
			Force f = new Force ();

			// The force lies along +Z only and equals rho·V·g.
			f.Z = rho.kgPERmCUBE * V.mCUBE * Constant.AccelerationOfGravity;

			return f;
		}

		///<summary>
		///<para>This is a method to get a pressure with a height of a liquid.</para>
		///</summary>
		public Pressure PressureAtDepth (Length h)
		{
			Pressure P = new Pressure ();

			// Atmospheric pressure is added, so the result is absolute pressure rather than gauge
			// pressure.
			P.Pa = P.Atmosphere + rho.kgPERmCUBE * Constant.AccelerationOfGravity * h.m;

			return P;
		}

		public void SolveBernoulliEquation(Velocity v1, Length h1, Pressure P1, Velocity v2, Length h2, Pressure P2)
		{
			// Known terms on side 1 are added and known terms on side 2 are subtracted, so total
			// holds side 1 minus side 2 over the known terms. Each unknown is then solved from
			// that balance. More than one unknown at a time receives the same total, so the
			// solution is right only with exactly one unknown.
			double total = 0.0d;

			if (!v1.XVariableQ) total += 0.5 * rho.kgPERmCUBE * v1.X * v1.X;
			if (!v1.YVariableQ) total += 0.5 * rho.kgPERmCUBE * v1.Y * v1.Y;
			if (!v1.ZVariableQ) total += 0.5 * rho.kgPERmCUBE * v1.Z * v1.Z;
			if (!h1.VariableQ) total += rho.kgPERmCUBE * Constant.AccelerationOfGravity * h1.m;
			if (!P1.VariableQ) total += P1.Pa;
			if (!v2.XVariableQ) total -= 0.5 * rho.kgPERmCUBE * v2.X * v2.X;
			if (!v2.YVariableQ) total -= 0.5 * rho.kgPERmCUBE * v2.Y * v2.Y;
			if (!v2.ZVariableQ) total -= 0.5 * rho.kgPERmCUBE * v2.Z * v2.Z;
			if (!h2.VariableQ) total -= rho.kgPERmCUBE * Constant.AccelerationOfGravity * h2.m;
			if (!P2.VariableQ) total -= P2.Pa;
			
			// A side-1 velocity needs total to be negative; a positive total gives NaN from the
			// square root. The root always gives a non-negative speed.
			if (v1.XVariableQ) v1.X = Math.Sqrt (2.0d / rho.kgPERmCUBE * -total);
			if (v1.YVariableQ) v1.Y = Math.Sqrt (2.0d / rho.kgPERmCUBE * -total);
			if (v1.ZVariableQ) v1.Z = Math.Sqrt (2.0d / rho.kgPERmCUBE * -total);
			if (h1.VariableQ) h1.m = -total / rho.kgPERmCUBE / Constant.AccelerationOfGravity;
			if (P1.VariableQ) P1.Pa = -total;
			if (v2.XVariableQ) v2.X = Math.Sqrt (2.0d / rho.kgPERmCUBE * total);
			if (v2.YVariableQ) v2.Y = Math.Sqrt (2.0d / rho.kgPERmCUBE * total);
			if (v2.ZVariableQ) v2.Z = Math.Sqrt (2.0d / rho.kgPERmCUBE * total);
			if (h2.VariableQ) h2.m = total / rho.kgPERmCUBE / Constant.AccelerationOfGravity;
			if (P2.VariableQ) P2.Pa = total;
		}
	}
}
