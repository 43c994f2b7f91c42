namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	/// <summary>
	/// Laguerre's method through the PeldaRa3 Laguer: a root of the polynomial
	/// a[0] + a[1]x + ... + a[m]x^m, starting from the guess set through Real and Imaginary.
	/// </summary>
	class Laguer
	{
		double re, im;
		Complex x;

		public Laguer()
		{
		}

		public double Real { set { re = value; } }
		public double Imaginary { set { im = value; } }
		public Complex Solution { get { return x; } }

		public void laguer(Complex[] a, int m)
		{
			Science.Mathematics.PeldaRa3.Complex[] b = new Science.Mathematics.PeldaRa3.Complex[m + 1];
			for (int i = 0; i <= m; i++) b[i] = new Science.Mathematics.PeldaRa3.Complex(a[i].Real, a[i].Imaginary);
			Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations.Laguer laguer
				= new Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations.Laguer();
			laguer.Solution = new Science.Mathematics.PeldaRa3.Complex(re, im);
			laguer.laguer(b);
			x = new Complex(laguer.Solution.Real, laguer.Solution.Imaginary);
		}
	}
}
