/*
 * Base for stepwise quadratures: n counts steps, and next, which returns 0 here, is overridden by
 * Trapzd.
 */
using Science.Mathematics.VectorCalculus;

namespace Science.Mathematics.VectorCalculus
{
	class Quadrature
	{
		public int n;
		
		public Quadrature()
		{
		}
		
		public virtual double next()
		{
			return 0;
		}
	}
}
