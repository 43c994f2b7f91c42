/*
 * Finds a stationary point of f under constraints by treating the Lagrange conditions as a system
 * of equations. Compute packs the start point and multipliers into one vector, hands fg to
 * NonlinearFunction.FindRoot, and splits Root back into x and lambda. fg builds ∇f − Σλ∇g with
 * numerical Gradient objects and appends the constraint values. The scalar-constraint constructor
 * routes through gsf so both constructors share this path, and ii carries the current constraint
 * index into gk.
 */
using static Science.Mathematics.Function;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// この関数は、一階導関数を用いて最大点・最小点を探す方法で最大値または最小値を導出します。<br />
	/// x[kx] ∈ r ^ kx
	/// </summary>
	public class LagrangeMultiplierMethod
	{
		ToLastType<double[], double> f;
		double[] x, x0, lambda;
		ToLastType<double[], double[]> g;
		ToLastType<double[], double> gs;
		int ii = 0;

		public LagrangeMultiplierMethod(ToLastType<double[], double> function, ToLastType<double[], double[]> constraint, double[] initialPoint, double[] initialLambda)
		{
			f = function;
			g = constraint;
			x0 = initialPoint;
			// x is only the result buffer, sized like the start point and filled by Compute.
			x = new double[x0.Length];
			lambda = initialLambda;
		}

		public LagrangeMultiplierMethod(ToLastType<double[], double> function, ToLastType<double[], double> constraint, double[] initialPoint, double initialLambda)
		{
			f = function;
			gs = constraint;
			// Wrapping the scalar constraint through gsf turns it into a one-element array,
			// matching the single slot in lambda.
			g = new ToLastType<double[], double[]>(this.gsf);
			x0 = initialPoint;
			x = new double[x0.Length];
			lambda = new double[1];
			lambda[0] = initialLambda;
		}

		/// <summary>
		/// ラグランジュ乗数を用いて、f(x, y) の最大値または最小値を求めます。
		/// </summary>
		public double[] CriticalPoint
		{
			get { return x; }
		}

		public double[] LagrangeMultiplier
		{
			get{ return lambda; }
			set{ lambda = value; }
		}

		public double Lambda
		{
			get{ return lambda[0]; }
			set{ lambda[0] = value; }
		}

		public double[] InitialPoint
		{
			set{ x0 = value; }
		}

		public void Compute()
		{
			//
			// 初期ベクトルの作製
			//
			double[] x0lambda = new double[x0.Length + lambda.Length];
			// Unknown layout: the coordinates first, then one multiplier per constraint; 2
			// coordinates and 1 constraint give (x1, x2, λ).
			for(int i=0; i<x0.Length; i++) x0lambda[i] = x0[i];
			for(int i=0; i<lambda.Length; i++) x0lambda[i+x0.Length] = lambda[i];

			ToLastType<double[], double[]> func = new ToLastType<double[], double[]>(this.fg);
			NonlinearFunction nleq = new NonlinearFunction(func);
			nleq.FindRoot(x0lambda);
			//
			//	クリティカルポイントとラグランジュ乗数を返します。
			//
			for(int i=0; i<x0.Length; i++) x[i] = nleq.Root[i];
			// The multipliers are written into the existing lambda array, so an array passed as
			// initialLambda is updated in place.
			for(int i=0; i<lambda.Length; i++) lambda[i] = nleq.Root[i + x0.Length];
		}

		private double[] fg(double[] xl)
		{
			// 関数定義
			double[] y = new double[x0.Length + lambda.Length];

			double[] x = new double[x0.Length];
			for(int i=0; i<x.Length; i++) x[i] = xl[i];	// x に値を与えないと grad.Compute() で正しい実行結果が求まらない。

			//
			// gradf = ( βf/βx1. βf/βx2 ) に対して
			Gradient grad = new Gradient(f, x);
			grad.Compute();
			for(int i=0; i<x.Length; i++) y[i] += grad.Result[i];
			//
			// -λgradg = -λ( βg/βx1, βg/βx2, βg/βx3 ) に対して
			//
			for(int i=0; i<lambda.Length; i++)
			{
				// gk reads ii, so it must be set before grady.Compute evaluates the constraint.
				ii = i;//現在何回目の関数かを定義

				ToLastType<double[], double> gtheta = new ToLastType<double[], double>(this.gk);
				Gradient grady = new Gradient(gtheta, x);
				grady.Compute();
				for(int j=0; j<x.Length; j++) y[j] -= xl[x0.Length + i] * grady.Result[j];
			}
			// g(x1, x2) = c を追加
			for(int i=0; i<lambda.Length; i++) y[x.Length + i] = g(x)[i];

			// The first entries hold ∇f − Σλᵢ∇gᵢ and the rest hold gᵢ(x), so a root has g(x) = 0
			// and constraints must be written in that form.
			return y;
		}

		private double gk(double[] xxx)
		{
			// Picks constraint ii out of the full vector so Gradient can differentiate one
			// constraint at a time; the whole vector is evaluated on every call.
			return this.g(xxx)[ii];
		}

		// ラグランジュ乗数が1個の場合を扱えるようにするための関数
		private double[] gsf(double[] xxx)
		{
			double[] returns = new double[1];
			returns[0] = gs(xxx);
			return returns;
		}

	}
}
