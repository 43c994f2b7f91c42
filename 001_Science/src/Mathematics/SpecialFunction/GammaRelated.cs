using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.SpecialFunction
{
	/// <summary>
	/// Functions related to the gamma function.
	/// </summary>
	public class GammaRelated
	{
		public GammaRelated()
		{
		}

		/// <summary>
		/// n! as a double.
		/// </summary>
		public static double Factorial1(int n)
		{
			Factrl factrl = new Factrl();
			return factrl.factrl(n);
		}
	}
}
