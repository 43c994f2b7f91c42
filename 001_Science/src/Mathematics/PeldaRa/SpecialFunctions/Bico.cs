using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions 
{
	class Bico
	{
		public Bico()
		{
		}

		/// <summary>
		/// Computes n choose k as exp(ln n! − ln k! − ln (n−k)!), then rounds to the nearest
		/// integer with Floor(0.5 + value).
		/// </summary>
		public double bico(int n, int k)
		{
			Factln		obj	=	new Factln();
			return		System.Math.Floor(0.5+System.Math.Exp(obj.factln(n)-obj.factln(k)-obj.factln(n-k)));
		}
	}
}
