using static Science.Mathematics.Function;
using Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations;

namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
{
	/// <summary>
	/// S[v[] ∈ R^v], x1 ≤ x ≤ x2 で解かれている問題に対して、
	/// f[n[] ∈ R^n]を対先端に計算することに特化した関数です。<br />
	/// f[] には ShootingMethodFictitiousMeshMethodPartial 関数から戻された量のゴールからの偏差があります。
	/// </summary>
	internal class Shootf
	{
		readonly double EPS = 1.0e-6;

		public Shootf()
		{
		}

		/// <summary>
		/// S[] および f[] 関数は共に double a[,] を返しますが、
		/// この場合は n x n 行列になります。このパッケージでは行列を a[n_row, n_column] のように書きます。
		/// </summary>
		public void shootf(int nn2, int nvar, double x1, double xf, double x2, double[] v, double[] f,
						 DoubleDoubleAToDoubleA derivs, DoubleDoubleAIntIntToDoubleA l1, DoubleDoubleAIntIntToDoubleA l2,
						 DoubleDoubleAToDoubleA s)
		{
			Odeint ode = new Odeint(nvar);

			double[] ff1 = new double[nvar];
			double[] ff2 = new double[nvar];
			double[] y = new double[nvar];
			double h, hmin = 0.0;

			// The first trial step is 1/100 of the interval. A minimum step of 0 allows unlimited
			// refinement.
			h = (x2 - x1)/100.0;
			// Integrates from each end toward the fitting point xf. Here nn2 values come from v at
			// x1, and nvar-nn2 at x2.
			y = l1(x1, v, nvar, nn2);
			ode.odeint(y, nvar, x1, xf, EPS, h, hmin, derivs);
			ff1 = s(xf, y);	// ここから
			y = l2(x2, v, nvar, nvar-nn2);
			ode.odeint(y, nvar, x2, xf, EPS, h, hmin, derivs);
			ff2 = s(xf, y);	// ここまでは、ファイブ関数にすれば一行で書ける。
			// The mismatch between the two sides at xf. It is zero when the shooting parameters in
			// v are correct.
			for (int i=0; i<f.Length; i++) f[i] = ff1[i] - ff2[i];
		}
	}
}
