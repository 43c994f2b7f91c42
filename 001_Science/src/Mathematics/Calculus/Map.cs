/*
 * Iterates a vector map ff from a stored start. SetDimension allocates the arrays and must run
 * before SetInitialPoint, which copies the start into both the initial and the present point.
 * Compute, NextPoint and FixedPoint then move the present point forward by repeated calls to ff.
 */
namespace Science.Mathematics.Calculus
{
public class Map
	{

	private Function.DoubleAToDoubleA ff;
		private double[] ip;
		private double[] pp;
		private double[] np;
		private double[] fp;

public Map(Function.DoubleAToDoubleA f)
		{
			ff=f;
		}
public void SetDimension(int dimension)
		{
			ip=new double[dimension];
			pp=new double[dimension];
			np=new double[dimension];
			fp=new double[dimension];
		}
public double[] InitialPoint{get{return ip;}}
public void SetInitialPoint(double[] x)
		{
			for(int i=0;i<x.Length;i++)
			{
				ip[i]=x[i];
				pp[i]=ip[i];
			}
		}
public void Compute(int count)
		{
			for(int i=0;i<count;i++)
			{
				pp=ff(pp);
			}
		}
public double[] PresentPoint{get{return pp;}}
public double[] NextPoint
		{
			get{
				np=ff(pp);
				pp=np;
				return np;}
		}
public double[] FixedPoint
		{
			get{
				int count=0;
				double r=0;
				
				do
				{
					r=0;
					double[] prev=(double[])pp.Clone();
					np=ff(pp);
					// r is the sum of the absolute component changes over one step. The loop stops
					// once r is at most 1e-10, or after 100000 steps.
					for (int i=0;i<np.Length;i++) r+=System.Math.Abs(np[i]-prev[i]);
					pp=np;
					count++;
				} while (r>0.0000000001&count<100000);

				fp=np;
				return fp;
			}
		}

	}
}
