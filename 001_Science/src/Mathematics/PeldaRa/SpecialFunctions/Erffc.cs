/*
 * Returns gammq(0.5, x²) for x ≥ 0, and 1 + gammp(0.5, x²) for negative x.
 */
namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Erffc
	{
		public Erffc()
		{ }

		public double erffc(double x)
		{
			Gammp gmp=new Gammp();
			Gammq gmq=new Gammq();
			return x < 0.0 ? 1.0+gmp.gammp(0.5,x*x) : gmq.gammq(0.5,x*x);
		}
	}
}
