/*
 * Builds the tangent plane z = cx·x + cy·y + c of the graph of f(x, y) at the point's first two
 * coordinates. Compute wraps f so it takes an array, then takes partial derivatives in x and y by
 * reusing one PartialDerivative object.
 */
namespace Science.Mathematics.VectorCalculus
{
	public class TangentPlaneOfGraph
	{
		Science.Mathematics.Function.ToLastType<double,double,double> func;
		Point pp;
		double cx;
		double cy;
		double c;

		public TangentPlaneOfGraph(Science.Mathematics.Function.ToLastType<double,double,double> f,Point p)
		{
			func = f;
			pp = p;
		}
		public void Compute()
		{
			double[] at = new double[2];
			at[0] = pp.Coordinate[0];
			at[1] = pp.Coordinate[1];

			Science.Mathematics.Function.ToLastType<double[],double> g = new Science.Mathematics.Function.ToLastType<double[],double>(ff);
			PartialDerivative pd = new PartialDerivative(g,at);
			pd.WithRespectTo = 0;
			pd.Compute();
			cx = pd.Result;
			pd.WithRespectTo = 1;
			pd.Compute();
			cy = pd.Result;
			// Makes the plane pass through (x0, y0, f(x0, y0)). For f = x² + y² at (1, 1), this
			// gives about 2, 2 and −2.
			c = -cx*at[0] - cy*at[1] + func(at[0],at[1]);
		}
		public Point At
		{
			set
			{
				pp = value;
			}
		}
		public double CoefficientOfX
		{
			get
			{
				return cx;
			}
		}
		public double CoefficientOfY
		{
			get
			{
				return cy;
			}
		}
		public double Constant
		{
			get
			{
				return c;
			}
		}
		private double ff(double[] xv)
		{
			double x = xv[0];
			double y = xv[1];
			return func(x,y);
		}
	}
}
