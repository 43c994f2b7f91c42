namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// A photon, given by its wavelength.
	/// </summary>
	public class Photon
	{
		private double wavelength;

		public Photon()
		{
		}

		/// <summary>
		/// Wavelength in m.
		/// </summary>
		public double Wavelength
		{
			get{return wavelength;}
			set{wavelength=value;}
		}

		/// <summary>
		/// Frequency in Hz, c/lambda.
		/// </summary>
		public double Frequency
		{
			get{return Constant.SpeedOfLightInVacuum/wavelength;}
		}
	}
}
