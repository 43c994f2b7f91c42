/*
 * Holds an integrand and its limits, set by constructor or setters, and on Compute integrates with
 * Qromb to a relative tolerance of 1e-14, storing the value for Result.
 */
namespace Science.Mathematics.VectorCalculus
{
	public class Integration
	{
		Function.ToLastType<double,double> del;
		double from1,to1;
		double result;
		
		public Integration()
		{
		}
		
		public Integration(Function.ToLastType<double,double> f)
		{
			del=f;
		}
		
		public Integration(Function.ToLastType<double,double> f,double from,double to)
		{
			del=f;
			from1=from;
			to1=to;
		}
		
		public void Compute()
		{
			Qromb qrmb=new Qromb();
			// Limits left unset are 0; if qromb does not converge it shows a message and throws.
			result=qrmb.qromb(del,from1,to1,1e-14);
		}
		
		public Function.ToLastType<double,double> Function
		{
			set{del=value;}
		}
		
		public double From
		{
			set{from1=value;}
		}
		
		public double To
		{
			set{to1=value;}
		}
		
		public double Result
		{
			get{return result;}
		}
	}
}
