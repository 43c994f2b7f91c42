/*
 * Integrates F dx∧dy + G dy∧dz + H dz∧dx over a surface by turning the three coefficient functions
 * into one vector field and handing it, with the surface, to SurfaceIntegral. Compute must run
 * before Result is read.
 */
namespace Science.Mathematics.VectorCalculus
{
	public class IntegralOf2Form
	{
		Function.ToLastType<double,double,double,double> Fdxdy,Gdydz,Hdzdx;
		Surface surface;
		double res;
		
		public IntegralOf2Form(Function.ToLastType<double,double,double,double> dxdy,Function.ToLastType<double,double,double,double> dydz,Function.ToLastType<double,double,double,double> dzdx,Surface s)
		{
			Fdxdy=dxdy;
			Gdydz=dydz;
			Hdzdx=dzdx;
			surface=s;
		}
		
		public void Compute()
		{
			Function.ToLastType<double[],double[]> field=new Function.ToLastType<double[],double[]>(func);
			SurfaceIntegral si=new SurfaceIntegral(field,surface);
			si.Compute();
			res=si.Result;
		}
		
		double[] func(double[] x)
		{
			// The order (G, H, F) puts the dy dz coefficient in the x slot, dz dx in y, and dx dy
			// in z.
			double[] v=new double[3];
			v[0]=Gdydz(x[0],x[1],x[2]);
			v[1]=Hdzdx(x[0],x[1],x[2]);
			v[2]=Fdxdy(x[0],x[1],x[2]);
			return v;
		}
		
		public double Result
		{
			get{return res;}
		}
	}
}
