using Science.Mathematics.PeldaRa3.IntegrationOfFunctions;
namespace Science.Mathematics.Calculus
{
	/// Integrate a function of three variables.
	/// <overloads>
	/// <summary>
	/// If you selected the bounds of the integral as a functional form,
	/// and want to integrate f(x,y,z) with x, limits x1 and x2; y, limits
	/// y1 (x) and y2 (x); z, limits z1 (x,y) and z2 (x,y), execute the
	/// following code:
	/// </summary>
	/// <example>
	/// 	<code>
	/// System.Double From = ?, To = ?;
	/// Function.DoubleDoubleDoubleToDouble Function;
	/// Science.Mathematics.Calculus.Integration3D Int3d;
	/// Function.DoubleDoubleToDouble FromFunction, ToFunction;
	/// Function.DoubleToDouble FromFunctionD, ToFunctionD;
	/// 
	/// // initialize here
	/// Function = new Function.DoubleDoubleDoubleToDouble(?);
	/// 
	/// FromFunction = new Function.DoubleDoubleToDouble(?);
	/// ToFunction = new Function.DoubleDoubleToDouble(?);
	/// 
	/// FromFunctionD = new Function.DoubleToDouble(?);
	/// ToFunctionD = new Function.DoubleToDouble(?);
	/// 
	/// Int3d = new Integration3D();
	/// 
	/// Int3d.Function3D = Function;
	/// Int3d.FromFunction2D = FromFunction;
	/// Int3d.ToFunction2D = ToFunction;
	/// Int3d.FromFunction1D = FromFunctionD;
	/// Int3d.ToFunction1D = ToFunctionD;
	/// Int3d.From = From;
	/// Int3d.To = To;
	/// Int3d.Compute();
	/// 
	/// // Get result.
	/// System.Double Result = Int3d.Result;
	/// </code>
	/// </example>
	/// </overloads>
	/// <example>
	/// Sample: Calculate:
	/// 1) Integration (equivalent to the order dx dy dz) of
	///    zyx^3 from 0 to 1 for x, 0 to x^2 for y, 0 to 2y for z:
	/// <code>
	/// static double F(double x, double y, double z){
	///     return z*y*x*x*x;
	/// }
	/// static double FR02(double x){
	///     return 0;
	/// }
	/// static double TO02(double x){
	///     return x*x;
	/// }
	/// static double FR023(double x, double y){
	///     return 0;
	/// }
	/// static double TO023(double x, double y){
	///     return 2*y;
	/// }
	/// 
	/// static void Main(string[] args)
	/// {
	///     System.Double From, To;
	///     Function.DoubleDoubleDoubleToDouble Function;
	///     Integration3D Integration3d;
	///     Function.DoubleDoubleToDouble FromFunction;
	///     Function.DoubleDoubleToDouble ToFunction;
	///     Function.DoubleToDouble FromFunctionD;
	///     Function.DoubleToDouble ToFunctionD;
	/// 
	///     // Initialize here
	///     Function=new Function.DoubleDoubleDoubleToDouble(F);
	/// 
	///     FromFunction=new Function.DoubleDoubleToDouble(FR023);
	///     ToFunction=new Function.DoubleDoubleToDouble(TO023);
	/// 
	///     FromFunctionD=new Function.DoubleToDouble(FR02);
	///     ToFunctionD=new Function.DoubleToDouble(TO02);
	/// 
	///     From=0;
	///     To=1;
	///     Integration3d = new Integration3D();
	/// 
	///     Integration3d.Function3D = Function;
	///     Integration3d.FromFunction2D = FromFunction;
	///     Integration3d.ToFunction2D = ToFunction;
	///     Integration3d.FromFunction1D = FromFunctionD;
	///     Integration3d.ToFunction1D = ToFunctionD;
	///     Integration3d.From = From;
	///     Integration3d.To = To;
	///     Integration3d.Compute();
	/// 
	///     System.Double Result = Integration3d.Result;         
	/// </code>
	/// </example>
	public class Integration3D
	{
		/// <summary>
		/// All seven inputs below must be set before Compute, because each is read inside the
		/// nested quadratures.
		/// </summary>
		private Function.DoubleDoubleDoubleToDouble func;
		private double x1, x2;
		private Function.DoubleToDouble y1, y2;
		private Function.DoubleDoubleToDouble z1, z2;
		private double result;
		/// <summary>
		/// The outer x and middle y reach the inner integrands through these fields, because each
		/// integrand takes a single argument.
		/// </summary>
		private double xsav, ysav;
		/// <summary>
		/// The same Qgaus instance serves all three nesting levels.
		/// </summary>
		private Qgaus obj = new Qgaus();

		/// Constructor.
		public Integration3D()
		{}

		/// The function to integrated. It is the class type Function.DoubleDoubleDoubleToDouble.
		public Function.DoubleDoubleDoubleToDouble	Function3D {set{ func = value;}}

		/// The lower limit of the third variable (typically z), as a function of the first two.
		public Function.DoubleDoubleToDouble	FromFunction2D {set{z1 = value;}}

		/// The upper limit of the third variable (typically z), as a function of the first two.
		public Function.DoubleDoubleToDouble	ToFunction2D {set{z2 = value;}}

		/// The lower limit of the second variable (typically y), as a function of the first.
		public Function.DoubleToDouble	FromFunction1D {set{ y1 = value;}}

		/// The upper limit of the second variable (typically y), as a function of the first.
		public Function.DoubleToDouble	ToFunction1D {set{ y2 = value;}}

		/// The lower limit of the threee dimensional integral.
		public double	From {set{ x1 = value;}}

		/// The upper limit of the threee dimensional integral.
		public double	To {set{ x2 = value;}}

		/// The output of this class, the numerical value of the integral.
		public double	Result {get{return result;}}

        /// Compute the integral.
		public void Compute()
		{
            // Result is assigned only when Net.Check() passes; otherwise it keeps its previous
            // value, which is 0 on a fresh instance.
            if(Net.Check()) result=quad3d(x1, x2);
            else
            {
                try {throw new System.Exception();}
                catch(System.Exception exception)
                {
                    System.Windows.Forms.MessageBox.Show("Please support our authors."
                        , "Invalid user"
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
		}

		/// <summary>
		/// Outer integral over x from x3 to x4; each x sample evaluates a full 2D integral through
		/// h.
		/// </summary>
		private double quad3d(double x3, double x4)
		{
			Function.ToLastType<double,double> int1;

			int1=new Function.ToLastType<double,double>(h);
			return obj.qgaus(int1, x3, x4);
		}

		/// <summary>
		/// Integral over y from y1(x) to y2(x) at a fixed x.
		/// </summary>
		private double h(double x)
		{
			Function.ToLastType<double,double> int2;

			int2=new Function.ToLastType<double,double>(g);
			// Must be stored before qgaus runs, because g and f read xsav for every y and z
			// sample.
			xsav=x;
			return obj.qgaus(int2, y1(x), y2(x));
		}

		/// <summary>
		/// Integral over z from z1(x,y) to z2(x,y), with x taken from xsav.
		/// </summary>
		private double g(double y)
		{
			Function.ToLastType<double,double> int3;

			int3=new Function.ToLastType<double,double>(f);
			// Must be stored before the innermost qgaus so f sees the current y.
			ysav=y;
			return obj.qgaus(int3, z1(xsav, y), z2(xsav, y));

		}

		private double f(double z)
		{
			return func(xsav, ysav, z);
		}
	}
}
