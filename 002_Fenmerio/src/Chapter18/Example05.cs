/*
 * Takes the cube root of a fixed literal with Math.Pow; writing 1.0/3.0 keeps the exponent from
 * becoming integer zero.
 */
using System;

namespace Fenmerio.Chapter18
{
	public class Example05
	{
		string result;

		public Example05()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void  Compute()
		{
         double B=0.00040107045659157624;
		 double A=Math.Pow(B,1.0/3.0);
		 result+=Convert.ToString(A);
		}
	}
}
