namespace Science.Physics.GeneralPhysics
{
	using System;

	/// <summary>
	/// Sound wave: speed in a medium, intensity level and the Doppler effect.
	/// </summary>
	public class Sound
	{
		double intensity;
		double typicalSpeed = 343.0;

		public Sound()
		{
		}

		///<summary>
		///<para>Speed of sound in a medium, sqrt(B/rho) from the bulk modulus and the density.</para>
		///</summary>
		public double Speed(Elasticity e, Density rho)
		{
			return Math.Sqrt(e.BulkModulus / rho.kgPERmCUBE);
		}

		/// <summary>
		/// Intensity in W/m^2.
		/// </summary>
		public double Intensity
		{
			get
			{
				return intensity;
			}
			set
			{
				intensity = value;
			}
		}

		/// <summary>
		/// Intensity level 10 log10(I/I0) in decibels, with the threshold of hearing I0 = 1e-12 W/m^2.
		/// </summary>
		public double dB
		{
			get
			{
				return 10.0 * Math.Log10(intensity / 1.0e-12);
			}
		}

		/// <summary>
		/// Speed of sound in the medium used by the Doppler effect, 343 m/s (air at 20 degrees C)
		/// unless set.
		/// </summary>
		public double TypicalSpeed
		{
			get
			{
				return typicalSpeed;
			}
			set
			{
				typicalSpeed = value;
			}
		}

		///<summary>
		///<para>Doppler effect fO = fS (v + vO) / (v - vS), v = TypicalSpeed.</para>
		///<para>Speeds are positive when the source or the observer moves toward the other one.</para>
		///<para>The argument whose VariableQ is set is solved for; exactly one must be set.</para>
		///</summary>
		public void DopplerEffect(Frequency fSource, Speed vSource, Frequency fObserver, Speed vObserver)
		{
			double v = typicalSpeed;

			if (fObserver.VariableQ) fObserver.Hz = fSource.Hz * (v + vObserver.mPERs) / (v - vSource.mPERs);
			if (fSource.VariableQ) fSource.Hz = fObserver.Hz * (v - vSource.mPERs) / (v + vObserver.mPERs);
			if (vObserver.VariableQ) vObserver.mPERs = fObserver.Hz * (v - vSource.mPERs) / fSource.Hz - v;
			if (vSource.VariableQ) vSource.mPERs = v - fSource.Hz * (v + vObserver.mPERs) / fObserver.Hz;
		}
	}
}
