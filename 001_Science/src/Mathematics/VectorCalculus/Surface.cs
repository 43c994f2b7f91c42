using System;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Summary description for Surface.
	/// </summary>
	public class Surface
	{
		/// <summary>
		/// Maps two parameters to a point, and the output length sets the embedding dimension.
		/// </summary>
		Function.ToLastType<double[], double[]> g;
		double start1;
		double end1;
		double start2;
		double end2;
		double W;
		double E;
		double F;
		double G;
		double l;
		double m;
		double n;

		/// <summary>
		/// Component index read by gg. FindCurvature overwrites it on each pass, so it is shared
		/// state.
		/// </summary>
		int i = 0;

		/// <summary>
		/// constructor
		/// </summary>
		public Surface()
		{
		}
		/// <summary>
		/// constructor
		/// </summary>
		public Surface(Function.ToLastType<double[], double[]> parametrization)
		{
			g = parametrization;
		}
		/// <summary>
		/// parametrization function
		/// </summary>
		public Function.ToLastType<double[], double[]> Parametrization
		{
			set { g = value; }
			get { return g; }
		}
		/// <summary>
		/// parameter 1
		/// </summary>
		public double Parameter1StartValue
		{
			get { return start1; }
			set { start1 = value; }
		}
		/// <summary>
		/// parameter 1
		/// </summary>
		public double Parameter1EndValue
		{
			get { return end1; }
			set { end1 = value;}
		}
		/// <summary>
		/// parameter 2
		/// </summary>
		public double Parameter2StartValue
		{
			get { return start2; }
			set { start2 = value; }
		}
		/// <summary>
		/// parameter 2
		/// </summary>
		public double Parameter2EndValue
		{
			get { return end2; }
			set { end2 = value; }
		}
		/// <summary>
		/// area
		/// </summary>
		public double Area
		{
			get { return FindArea(); }
		}
		/// <summary>
		/// find area
		/// </summary>
		private double FindArea()
		{
			double[] start;
			double[] end;
			Function.ToLastType<double[], double> f;
			IntegrationMultiD md;

			start = new double[] {start1, start2};
			end = new double[] {end1, end2};
			f = Func;
			md = new IntegrationMultiD(f, start, end);
			md.Compute();

			return md.BestEstimation;
		}
		/// <summary>
		/// integrant
		/// </summary>
		private double Func(double[] u)
		{
			TangentVectorOnSurface tvs = new TangentVectorOnSurface(this, u);
			tvs.Compute();
			Vector v = tvs.Result[0] % tvs.Result[1];

			return v.Norm;
		}
		/// <summary>
		/// Gaussian curvature at vector u
		/// </summary>
		public double CurvatureGauss(double[] at)
		{
			FindCurvature(at);
			// Uses l, m, n and W from the FindCurvature call just made at this point.
			return (l * n - m * m) / W;
		}
		/// <summary>
		/// mean curvature at vector u
		/// </summary>
		public double CurvatureMean(double[] at)
		{
			FindCurvature(at);
			return (G * l + E * n - 2.0 * F * m) / 2.0 / W;
		}
		/// <summary>
		/// find curvature at vector u
		/// </summary>
		private void FindCurvature(double[] u)
		{
			// Fills E, F, G, W and l, m, n for point u. Nothing is cached, so each curvature
			// getter recomputes everything.
			TangentVectorOnSurface tvs = new TangentVectorOnSurface(this, u);
			tvs.Compute();
			E = tvs.Result[0] * tvs.Result[0];
			F = tvs.Result[0] * tvs.Result[1];
			G = tvs.Result[1] * tvs.Result[1];
			Vector v = tvs.Result[0] % tvs.Result[1];
			W = v * v;
			UnitVector uv = new UnitVector(v);
			// gg returns component this.i, so h follows the index the loop sets below.
			Function.ToLastType<double[], double> h = gg;
			// g is evaluated here only to learn the output length.
			int dimn = g(u).Length;
			double s1 = 0;
			double s2 = 0;
			double s3 = 0;

			// The derivative routine takes a scalar function, so each second partial is built one
			// component at a time and projected onto the unit normal.
			for(int i = 0; i < dimn; i ++)
			{
				this.i = i;
				IteratedPartialDerivative ipd = new IteratedPartialDerivative(h, u);
				ipd.WithRespectToFirst = 0;
				ipd.WithRespectToSecond = 0;
				ipd.Compute();
				// Index pairs (0,0), (0,1) and (1,1) feed l, m and n respectively.
				s1 += uv[i] * ipd.Result;
				ipd.WithRespectToFirst = 0;
				ipd.WithRespectToSecond = 1;
				ipd.Compute();
				s2 += uv[i] * ipd.Result;
				ipd.WithRespectToFirst = 1;
				ipd.WithRespectToSecond = 1;
				ipd.Compute();
				s3 += uv[i] * ipd.Result;
			}
			l = s1;
			m = s2;
			n = s3;
		}
		/// <summary>
		/// the functions for partial derivative
		/// </summary>
		private double gg(double[] u)
		{
			return g(u)[i];
		}
	}
}
