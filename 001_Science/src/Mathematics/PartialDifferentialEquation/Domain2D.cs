/*
 * Describes a 2D region as a bounding rectangle plus condition functions. Check treats a point as
 * inside only when every condition function is negative there. It does not look at the bounds, and
 * it needs one of the condition setters called first.
 */
namespace Science.Mathematics.PartialDifferentialEquation
{
	public class Domain2D
	{
		private double xf,xt,yf,yt; // Low and High boundary of x and y
		private Function.DoubleDoubleToDouble[] cf2;
		private Function.DoubleDoubleToDouble cf;
	
		public Domain2D(){}

		public Function.DoubleDoubleToDouble ConditionFunctionLessThanZero
		{
			// Replaces any array set earlier with a one-element array.
			set{cf=value;
					cf2=new Function.DoubleDoubleToDouble[1];
					cf2[0]=cf;}
		}

		public Function.DoubleDoubleToDouble[] ConditionFunctionsLessThanZero
		{
			set{cf2=value;}
		}

		public double LowerBoundOfX
		{
			get{return xf;}
			set{xf=value;}
		}

		public double UpperBoundOfX
		{
			get{return xt;}
			set{xt=value;}
		}

		public double LowerBoundOfY
		{
			get{return yf;}
			set{yf=value;}
		}
		public double UpperBoundOfY
		{
			get{return yt;}
			set{yt=value;}
		}

		public bool Check(double x, double y)
		{
			for(int i=0;i<cf2.Length;i++)
				if(cf2[i](x,y)>=0) return false;
			return true;
		}

	}
}
