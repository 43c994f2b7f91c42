using System.Windows.Forms;
using static Science.Mathematics.Function;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Numerically computes the directional derivative which is the projection of the gradient onto the unit directional vector.
	/// </summary>
	public class DirectionalDerivative
	{
		Function.ToLastType<double[],double> func;
		Vector v;
		double[] x;
		double res;
		public DirectionalDerivative(ToLastType<double[],double> f, Vector direction, double[] at)
		{
			func = f;
			v = direction;
			x = at;
		}
		public Vector Direction
		{
			get
			{
				return v;
			}
			set
			{
				v = value;
			}
		}
		public double[] At
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
			}
		}
		public void Compute()
		{
			Gradient g = new Gradient(func,x);
			g.Compute();
            Vector grad = new Vector(g.Result);
			// The dot product equals the directional derivative only when v has unit length; it is
			// divided by the length of v here.
			res = (grad * v) / System.Math.Sqrt(v * v);
		}

		public double Result
		{
			get
			{
				return res;
			}
		}
    }
}
