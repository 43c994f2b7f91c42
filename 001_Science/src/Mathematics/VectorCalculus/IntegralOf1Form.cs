/*
 * Integrates the 1-form P dx + Q dy + R dz along a Path. Compute packs the three component
 * functions into a vector field and hands it to LineIntegral; Result holds 0 until Compute runs.
 */
namespace Science.Mathematics.VectorCalculus
{
	using System.Windows.Forms;

	public class IntegralOf1Form
	{
		private	Function.ToLastType<double,double,double,double>	Pdx;
		private Function.ToLastType<double,double,double,double>	Qdy;
		private Function.ToLastType<double,double,double,double>	Rdz;
		private	Path	p;
		private	double	res;

		public IntegralOf1Form(Function.ToLastType<double,double,double,double> dx,
							   Function.ToLastType<double,double,double,double> dy,
							   Function.ToLastType<double,double,double,double> dz,
							   Path c)
		{
			Pdx	=	dx;
			Qdy	=	dy;
			Rdz	=	dz;
			p	=	c;
		}

		public void Compute()
		{
			// The delegate wraps func, so LineIntegral receives all three components as one vector
			// field.
			Function.ToLastType<double[],double[]>	t	=	new Function.ToLastType<double[],double[]>(func);
			LineIntegral							LI	=	new LineIntegral(t,p);
			LI.Compute();
			res			=	LI.Result;
		}

		/// <summary>
		/// Reads x[0..2] only, so points must have at least three coordinates; each component is
		/// evaluated at the same point.
		/// </summary>
		private double[] func(double[] x)
		{
			double[]	result	=	new double[3];
			result[0]	=	Pdx(x[0],x[1],x[2]);
			result[1]	=	Qdy(x[0],x[1],x[2]);
			result[2]	=	Rdz(x[0],x[1],x[2]);
			return result;
		}

		public double Result
		{
			get	{return res;}
		}
	}
}
