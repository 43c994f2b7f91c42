/*
 * Computes the tangent vectors of a parametrized surface at parameter point At. Vector k is the
 * partial derivative of the parametrization with respect to u_k, so a 3-D surface with two
 * parameters gives two vectors of three components.
 */
namespace Science.Mathematics.VectorCalculus
{
	using System.Windows.Forms;
	using Science.Mathematics.Calculus;

	public class TangentVectorOnSurface
	{
		private	Surface		s;
		private	double[]	u;
		private	Vector[]	res;
		private	int			kth;

		public TangentVectorOnSurface(Surface surface,double[] at)
		{
			s	=	surface;
			u	=	at;
		}

		public double[]	At
		{
			get	{return u;}
			set {u	=	value;}
		}

		public Vector[]	Result
		{
			get	{return res;}
		}

		public void Compute()
		{
			int p	=	s.Parametrization(u).Length;
			res		=	new Vector[u.Length];
			for(int k=0;k<u.Length;k++)		res[k]		=	new Vector(p);

			Function.ToLastType<double[],double>	t	=	new Function.ToLastType<double[],double>(func);
			PartialDerivative	PD	=	new PartialDerivative(t,u);

			for(int m=0;m<p;m++)
			{
				// func reads kth, so it must be set before each PartialDerivative call; one output
				// coordinate is done at a time, for every parameter k.
				kth					=	m;
				for(int k=0;k<u.Length;k++)
				{
					PD.WithRespectTo	=	k;
					PD.Compute();
					res[k][kth]			=	PD.Result;
				}
			}

		}

		/// <summary>
		/// Returns only coordinate kth of the surface point, making it a scalar function for
		/// PartialDerivative.
		/// </summary>
		private double func(double[] v)
		{
			return s.Parametrization(v)[kth];
		}

	}
}
