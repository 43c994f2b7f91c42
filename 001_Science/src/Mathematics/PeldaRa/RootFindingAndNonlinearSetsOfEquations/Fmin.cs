namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	/// <summary>
	/// 0.5 |F(x)|^2 for the vector function F given to the constructor, through
	/// VectorCalculus.NRfmin.
	/// </summary>
	class Fmin
	{
		Science.Mathematics.VectorCalculus.NRfmin nrfmin;

		public Fmin(Function.DoubleAToDoubleA vecfunc)
		{
			nrfmin = new Science.Mathematics.VectorCalculus.NRfmin(x => vecfunc(x));
		}

		public double fmin(double[] x)
		{
			return nrfmin.Evaluate(x);
		}
	}
}
