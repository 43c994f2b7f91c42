namespace Science.Physics.GeneralPhysics
{
	using System;

	/// <summary>
	/// Laws of early quantum physics: Wien, photoelectric effect, Compton effect, de Broglie and
	/// the uncertainty principle.
	/// </summary>
	public class QuantumPhysics
	{
		public QuantumPhysics()
		{
		}

		///<summary>
		///<para>Wavelength in m at the peak of black-body radiation, 2.898e-3 m K / T.</para>
		///</summary>
		public static double WaveLengthInWienLaw(Temperature T)
		{
			return 2.898e-3 / T.K;
		}

		///<summary>
		///<para>Maximum kinetic energy of a photoelectron, hf minus the work function.</para>
		///</summary>
		public static KineticEnergy MaximumKineticEnergyInPhotoelectricEffect(Frequency f, Work workFunction)
		{
			KineticEnergy k = new KineticEnergy();

			k.J = Constant.PlankConstant * f.Hz - workFunction.J;

			return k;
		}

		///<summary>
		///<para>Wavelength in m of an X-ray scattered off an electron by the angle theta,</para>
		///<para>lambda0 + h/(m c) (1 - cos theta).</para>
		///</summary>
		public static double ScatteredWavelengthInComptonEffect(Length lambda0, Angle theta)
		{
			return lambda0.m + Constant.PlankConstant / (Constant.ElectronMass * Constant.SpeedOfLightInVacuum)
				* (1.0 - Math.Cos(theta.rad));
		}

		///<summary>
		///<para>de Broglie wavelength in m, h/p.</para>
		///</summary>
		public static double deBroglieWavelength(Momentum p)
		{
			return Constant.PlankConstant / p.kgmPERs;
		}

		///<summary>
		///<para>Uncertainty principle dx dp = hbar/2 for each component.</para>
		///<para>The component whose VariableQ is set is solved for from the other one.</para>
		///</summary>
		public static void UncertaintyPrinciple(Position dx, Momentum dp)
		{
			double hbarHalf = Constant.PlankConstant / (4.0 * Math.PI);

			if (dx.XVariableQ) dx.X = hbarHalf / dp.X;
			if (dx.YVariableQ) dx.Y = hbarHalf / dp.Y;
			if (dx.ZVariableQ) dx.Z = hbarHalf / dp.Z;
			if (dp.XVariableQ) dp.X = hbarHalf / dx.X;
			if (dp.YVariableQ) dp.Y = hbarHalf / dx.Y;
			if (dp.ZVariableQ) dp.Z = hbarHalf / dx.Z;
		}

		///<summary>
		///<para>Uncertainty principle dt dE = hbar/2; the argument whose VariableQ is set is solved for.</para>
		///</summary>
		public static void UncertaintyPrinciple(Time dt, Energy dE)
		{
			double hbarHalf = Constant.PlankConstant / (4.0 * Math.PI);

			if (dt.VariableQ) dt.s = hbarHalf / dE.J;
			if (dE.VariableQ) dE.J = hbarHalf / dt.s;
		}
	}
}
