/*
 * Refines the trapezoid rule on [a,b] by one level per next call. The first call uses the two end
 * points, and call n adds 2^(n-2) new midpoints, averaging them with the previous estimate s, so
 * calls must run in order.
 */
using Science.Mathematics.VectorCalculus;

namespace Science.Mathematics.VectorCalculus
{
	class Trapzd : Quadrature
	{
		double a,b,s;
		Function.ToLastType<double,double> func;
		
		public Trapzd(Function.ToLastType<double,double> funcc,double aa,double bb)
		{
			func=funcc;
			a=aa;
			b=bb;
			n=0;
		}
		
		public override double next()
		{
			n++;
			double x,tnm,sum,del;
			int it,j;
			if(n==1)
			{
				return s=0.5*(b-a)*(func(a)+func(b));
			}
			else
			{
				for(it=1,j=1; j<n-1; j++)
					it <<= 1;
				tnm=it;
				del=(b-a)/tnm;
				x=a+0.5*del;
				for(sum=0,j=0; j<it; j++,x+=del)
					sum+=func(x);
				s=0.5*(s+(b-a)*sum/tnm);
				return s;
			}
		}
	}
}
