namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// Carlson's elliptic integral of the third kind, RJ(x,y,z,p), from SpecialFunction.Elliptic.
	/// </summary>
	class Rj
	{
		public Rj()
		{
		}

		public double rj(double x, double y, double z, double p)
		{
			return Science.Mathematics.SpecialFunction.Elliptic.CarlsonThirdKind(x, y, z, p);
		}
	}
}
