namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	/// <summary>
	/// The line search of VectorCalculus.Lnsrch for a function given as a DoubleAToDouble; X, F
	/// and Check hold the results.
	/// </summary>
	class Lnsrch : Science.Mathematics.VectorCalculus.Lnsrch
	{
		public Lnsrch(int n)
		{
		}

		public void lnsrch(double[] xold, double fold, double[] g, double[] p, double stpmax, Function.DoubleAToDouble func)
		{
			base.lnsrch(xold, fold, g, p, stpmax, x => func(x));
		}
	}
}
