/*
 * Computes a second partial derivative by nesting PartialDerivative. Compute differentiates
 * FirstDerivative with respect to component comps at at, and FirstDerivative differentiates the
 * user function with respect to compf at whatever point the outer call samples.
 */
namespace Science.Mathematics.VectorCalculus
{
	public class IteratedPartialDerivative
	{
		Function.ToLastType<double[],double> dela,del;
		double result;
		double[] at;
		int compf,comps;
		
		public IteratedPartialDerivative(Function.ToLastType<double[],double> func,double[] at)
		{
			dela=func;
			this.at=at;
		}
		
		public void Compute()
		{
			// Components that were never set default to 0, so an unset instance differentiates
			// twice in component 0.
			del=new Function.ToLastType<double[],double>(FirstDerivative);
			PartialDerivative d=new PartialDerivative(del,at);
			d.WithRespectTo=comps;
			d.Compute();
			result=d.Result;
		}
		
		double FirstDerivative(double[] x)
		{
			PartialDerivative d=new PartialDerivative(dela,x);
			d.WithRespectTo=compf;
			d.Compute();
			return d.Result;
		}
		
		public double[] At
		{
			set{at=value;}
		}
		
		public double Result
		{
			get{return result;}
		}
		
		public int WithRespectToFirst
		{
			get{return compf;}
			set{compf=value;}
		}
		
		public int WithRespectToSecond
		{
			get{return comps;}
			set{comps=value;}
		}
	}
}
