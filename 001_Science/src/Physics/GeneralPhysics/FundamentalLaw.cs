namespace Science.Physics.GeneralPhysics
{
	using System;

	/// <summary>
	/// Fundamental laws: the work-energy theorem, conservation of momentum and of energy, the
	/// first law of thermodynamics and the Boltzmann distribution.
	/// </summary>
	/// <remarks>
	/// The solvers write into whichever argument has VariableQ (for vectors XVariableQ, YVariableQ,
	/// ZVariableQ) set, as Fluid.SolveBernoulliEquation does: exactly one unknown per equation.
	/// </remarks>
	public class FundamentalLaw
	{
		public FundamentalLaw()
		{
		}

		///<summary>
		///<para>Work-energy theorem Kf = Ki + W.</para>
		///</summary>
		public static void WorkEnergyTheorem(KineticEnergy Ki, Work W, KineticEnergy Kf)
		{
			Work[] works = new Work[1];
			works[0] = W;

			WorkEnergyTheorem(Ki, works, Kf);
		}

		///<summary>
		///<para>Work-energy theorem Kf = Ki + the sum of the works done on the body.</para>
		///</summary>
		public static void WorkEnergyTheorem(KineticEnergy Ki, Work[] W, KineticEnergy Kf)
		{
			// total holds Ki + sum W - Kf over the known terms; the unknown balances it to zero.
			double total = 0.0d;

			if (!Ki.VariableQ) total += Ki.J;
			for (int i = 0; i < W.Length; i++)
			{
				if (!W[i].VariableQ) total += W[i].J;
			}
			if (!Kf.VariableQ) total -= Kf.J;

			if (Ki.VariableQ) Ki.J = -total;
			for (int i = 0; i < W.Length; i++)
			{
				if (W[i].VariableQ) W[i].J = -total;
			}
			if (Kf.VariableQ) Kf.J = total;
		}

		///<summary>
		///<para>Conservation of momentum: the sum before equals the sum after, component by component.</para>
		///</summary>
		public static void MomentumConservation(Momentum[] before, Momentum[] after)
		{
			// Each component is solved on its own: total holds the known momenta before minus the
			// known momenta after.
			double totalX = 0.0d, totalY = 0.0d, totalZ = 0.0d;

			for (int i = 0; i < before.Length; i++)
			{
				if (!before[i].XVariableQ) totalX += before[i].X;
				if (!before[i].YVariableQ) totalY += before[i].Y;
				if (!before[i].ZVariableQ) totalZ += before[i].Z;
			}
			for (int i = 0; i < after.Length; i++)
			{
				if (!after[i].XVariableQ) totalX -= after[i].X;
				if (!after[i].YVariableQ) totalY -= after[i].Y;
				if (!after[i].ZVariableQ) totalZ -= after[i].Z;
			}

			for (int i = 0; i < before.Length; i++)
			{
				if (before[i].XVariableQ) before[i].X = -totalX;
				if (before[i].YVariableQ) before[i].Y = -totalY;
				if (before[i].ZVariableQ) before[i].Z = -totalZ;
			}
			for (int i = 0; i < after.Length; i++)
			{
				if (after[i].XVariableQ) after[i].X = totalX;
				if (after[i].YVariableQ) after[i].Y = totalY;
				if (after[i].ZVariableQ) after[i].Z = totalZ;
			}
		}

		///<summary>
		///<para>Conservation of momentum with one body before.</para>
		///</summary>
		public static void MomentumConservation(Momentum before, Momentum[] after)
		{
			Momentum[] b = new Momentum[1];
			b[0] = before;

			MomentumConservation(b, after);
		}

		///<summary>
		///<para>Conservation of momentum with one body after.</para>
		///</summary>
		public static void MomentumConservation(Momentum[] before, Momentum after)
		{
			Momentum[] a = new Momentum[1];
			a[0] = after;

			MomentumConservation(before, a);
		}

		///<summary>
		///<para>Conservation of mechanical energy K1 + U1 = K2 + U2.</para>
		///</summary>
		public static void EnergyConservation(KineticEnergy K1, PotentialEnergy U1, KineticEnergy K2, PotentialEnergy U2)
		{
			// total holds K1 + U1 - K2 - U2 over the known terms.
			double total = 0.0d;

			if (!K1.VariableQ) total += K1.J;
			if (!U1.VariableQ) total += U1.J;
			if (!K2.VariableQ) total -= K2.J;
			if (!U2.VariableQ) total -= U2.J;

			if (K1.VariableQ) K1.J = -total;
			if (U1.VariableQ) U1.J = -total;
			if (K2.VariableQ) K2.J = total;
			if (U2.VariableQ) U2.J = total;
		}

		///<summary>
		///<para>First law of thermodynamics dEint = Q + W, W being the work done on the system.</para>
		///</summary>
		public static void ThermodynamicsFirstLaw(Heat Q, Work W, Energy dEint)
		{
			// total holds Q + W - dEint over the known terms.
			double total = 0.0d;

			if (!Q.VariableQ) total += Q.J;
			if (!W.VariableQ) total += W.J;
			if (!dEint.VariableQ) total -= dEint.J;

			if (Q.VariableQ) Q.J = -total;
			if (W.VariableQ) W.J = -total;
			if (dEint.VariableQ) dEint.J = total;
		}

		///<summary>
		///<para>Boltzmann factor exp(-E/kT) of a state of energy E at the temperature T.</para>
		///</summary>
		public static double BoltzmannDistribution(Energy E, Temperature T)
		{
			return Math.Exp(-E.J / (Constant.BolzmannConstant * T.K));
		}
	}
}
