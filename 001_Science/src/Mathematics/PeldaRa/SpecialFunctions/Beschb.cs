namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// For |x| &lt;= 1/2: Gam1 = (1/G(1-x) - 1/G(1+x))/(2x), Gam2 = (1/G(1-x) + 1/G(1+x))/2,
	/// Gampl = 1/G(1+x) and Gammi = 1/G(1-x), with Gam1 and Gam2 from Chebyshev series in 8x^2-1.
	/// </summary>
	class Beschb
	{
		static readonly double[] c1 = {
			-1.1420226803711678, 6.5165112670736881e-3, 3.0870901730853682e-4,
			-3.4706269649043178e-6, 6.9437664486674496e-9, 3.6779539885744102e-11,
			-1.3563951023664249e-13 };
		static readonly double[] c2 = {
			1.8437405873009053, -7.6852840844786674e-2, 1.2719271366545623e-3,
			-4.9717367041957399e-6, -3.3126119768180853e-8, 2.4230957900482704e-10,
			-1.7023776642512729e-13, -1.4943667065169002e-15 };
		double gam1, gam2, gampl, gammi;

		public Beschb()
		{
		}

		public double Gam1 { get { return gam1; } }
		public double Gam2 { get { return gam2; } }
		public double Gampl { get { return gampl; } }
		public double Gammi { get { return gammi; } }

		public void beschb(double x)
		{
			double xx = 8.0 * x * x - 1.0;
			gam1 = chebev(c1, xx);
			gam2 = chebev(c2, xx);
			gampl = gam2 - x * gam1;
			gammi = gam2 + x * gam1;
		}

		// Clenshaw sum of c[0]/2 + c[1]T1(y) + ... on [-1,1].
		static double chebev(double[] c, double y)
		{
			double d = 0.0, dd = 0.0, sv, y2 = 2.0 * y;
			for (int j = c.Length - 1; j >= 1; j--) {
				sv = d;
				d = y2 * d - dd + c[j];
				dd = sv;
			}
			return y * d - dd + 0.5 * c[0];
		}
	}
}
