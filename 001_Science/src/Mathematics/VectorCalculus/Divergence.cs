namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Computes the multi-dimensional divergence for a vector field f(x) given a n-dimensional vector x..as
	/// Sum_diff(f[i](x),x[i]) over the sum i(1..n)
	/// </summary>
	public class Divergence
	{
/// <summary>
/// The field is evaluated once here only to count its components; that count, not the length of x,
/// bounds the sum in Compute.
/// </summary>
private Function.ToLastType<double[],double[]> func;
		private double[] at1;
private int n;
		private int cp;
		private double res=0;
public Divergence(Function.ToLastType<double[],double[]> f,double[] x)
		{
			n=f(x).Length;//this is not the dimension ..this is the number of components of the vector function
			func=f;
			at1=x;
		}
		/// <summary>
		/// The n-dimensional co-ordinates of the point on which the divergence of the function is computed
		/// </summary>
public double[] At{set{at1=value;}}
public void Compute()
		{
// Reset so repeated calls after changing At do not accumulate.
res=0;

Function.ToLastType<double[],double> ff=new Function.ToLastType<double[], double>(comp);
					PartialDerivative pd;
				for(int i=0;i<n;i++){
				
				// comp reads cp, so it must be set before each derivative is taken; the wrapper
				// always yields component cp of func.
				cp=i;
				pd=new PartialDerivative(ff,at1);
				pd.WithRespectTo=i;
				pd.Compute();
				res+=pd.Result;
				}
		}
		private double comp(double[] x)
		{
			return func(x)[cp];
		}
		/// <summary>
		/// The computed divergence
		/// </summary>
public double Result{get{return res;}}
	}
}
