/*
 * Collects delegate types for passing numeric functions between routines, plus three small static
 * helpers. The non-generic delegate names spell the signature as inputs, then To, then output.
 * Double, Int and Complex are scalars, a trailing A marks a one-dimensional array and M a
 * two-dimensional array, so DoubleAToDoubleM takes double[] and returns double[,]. The generic
 * ToLastType delegates return their last type argument, and the ToVoid ones return nothing. The
 * class holds no state.
 */
namespace Science.Mathematics
{
	/// <summary>
	/// Summary description for Function.
	/// </summary>
	public class Function
	{   
		#region Function names based on types
		public delegate Complex ComplexAToComplex(Complex[] x);
		public delegate Complex[] ComplexAToComplexA(Complex[] x);
		public delegate double ComplexAToDouble(Complex[] x);
		public delegate double[] ComplexAToDoubleA(Complex[] x);
		public delegate int ComplexAToInt(Complex[] x);
		public delegate int[] ComplexAToIntA(Complex[] x);
		public delegate Complex ComplexToComplex(Complex x);
		public delegate Complex[] ComplexToComplexA(Complex x);
		public delegate double ComplexToDouble(Complex x);
		public delegate double[] ComplexToDoubleA(Complex x);
		public delegate int ComplexToInt(Complex x);
		public delegate int[] ComplexToIntA(Complex x);
		public delegate Complex DoubleAToComplex(double[] x);
		public delegate Complex[] DoubleAToComplexA(double[] x);
		public delegate double DoubleAToDouble(double[] x);
		public delegate double[] DoubleAToDoubleA(double[] x);
		public delegate double[,] DoubleAToDoubleM(double[] x);
		public delegate int DoubleAToInt(double[] x);
		public delegate int[] DoubleAToIntA(double[] x);
		/// <summary>
		/// Multi-argument names list every parameter type in order, so DoubleDoubleAIntToDoubleA
		/// maps (double, double[], int) to double[].
		/// </summary>
		public delegate double[] DoubleDoubleADoubleAToDoubleA(double x, double[] y, double[] z);
		public delegate double[] DoubleDoubleAIntIntToDoubleA(double x, double[] y, int n, int m);
		public delegate double[] DoubleDoubleAIntToDoubleA(double x, double[] y, int n);
		public delegate double[] DoubleDoubleAToDoubleA(double x, double[] y);
		public delegate double[,] DoubleDoubleAToDoubleM(double x, double[] y);
		public delegate double DoubleDoubleDoubleToDouble(double x, double y, double z);
		public delegate double DoubleDoubleToDouble(double x, double y);
		public delegate double[] DoubleDoubleToDoubleA(double x, double y);
		public delegate Complex DoubleToComplex(double x);
		public delegate Complex[] DoubleToComplexA(double x);
		public delegate double DoubleToDouble(double x);
		public delegate double[] DoubleToDoubleA(double x);
		public delegate double[,] DoubleToDoubleM(double x);
		public delegate int DoubleToInt(double x);
		public delegate int[] DoubleToIntA(double x);
		public delegate Complex IntAToComplex(int[] x);
		public delegate Complex[] IntAToComplexA(int[] x);
		public delegate double IntAToDouble(int[] x);
		public delegate double[] IntAToDoubleA(int[] x);
		public delegate int IntAToInt(int[] x);
		public delegate int[] IntAToIntA(int[] x);
		public delegate double IntDoubleToDouble(int n, double x);
		public delegate double[] IntDoubleToDoubleA(int n, double x);
		public delegate double IntIntDoubleDoubleToDouble(int n, int m, double x, double y);
		public delegate Complex IntToComplex(int x);
		public delegate Complex[] IntToComplexA(int x);
		public delegate double IntToDouble(int x);
		public delegate double[] IntToDoubleA(int x);
		public delegate int IntToInt(int x);
		public delegate int[] IntToIntA(int x);
		/// <summary>
		/// ToLastType&lt;R&gt; takes no arguments. With more type parameters, each leading one is
		/// an argument type, so ToLastType&lt;double,int&gt; maps a double to an int.
		/// </summary>
		public delegate R ToLastType<R> ();
		public delegate R ToLastType<T,R> (T x);
		public delegate R ToLastType<T,U,R> (T x, U y);
		public delegate R ToLastType<T,U,V,R> (T x, U y, V z);
		public delegate R ToLastType<T,U,V,W,R> (T x, U y, V z, W t);
		public delegate void ToVoid<T> (T x);
		public delegate void ToVoid<T,U> (T x, U y);
		public delegate void ToVoid<T,U,V> (T x, U y, V z);
		public delegate void ToVoid<T,U,V,W> (T x, U y, V z, W t);
		#endregion
		
		#region Construtors
		/// <summary>
		/// Everything the class offers is static or a nested delegate type, so an instance carries
		/// nothing.
		/// </summary>
		public Function()
		{
		}
		#endregion

		#region Helpers
		/// <summary>
		/// The square of a.
		/// </summary>
		public static double SQR(double a)
		{
			// Overflows to infinity once |a| exceeds about 1.34e154.
			return a*a;
		}
		/// <summary>
		/// |a| with the sign of b; b = 0 counts as positive.
		/// </summary>
		public static double SIGN(double a, double b)
		{
			// Only a's magnitude and b's sign matter: SIGN(-3, 0) returns 3 and SIGN(3, -2)
			// returns -3.
			return b >= 0.0 ? (a >= 0.0 ? a : -a) : (a >= 0.0 ? -a : a);
		}
		/// <summary>
		/// Exchanges a and b.
		/// </summary>
		public static void SWAP<T>(ref T a, ref T b)
		{
			// Works for any T through ref parameters; for a reference type only the two references
			// trade places.
			T t = a; a = b; b = t;
		}
		#endregion
	}
}
