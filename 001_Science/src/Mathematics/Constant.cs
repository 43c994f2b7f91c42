/*
 * Exposes mathematical constants as static read-only properties. Most are fixed literals, while
 * the golden ratio and the imaginary unit are built on each read.
 */
using System;

namespace Science.Mathematics
{
	/// <summary>
	/// Summary description for Constant.
	/// </summary>
	public class Constant
	{
		#region Collection of mathemetical and physical constants

		public static double E
		{
			// A double keeps about 16 significant digits, so the extra digits round away.
			get{return 2.7182818284590452353602874713526624977572467;}
		}
		public static double Pi
		{
			get{return 3.141592653589793238462643383279502884197169;}
		}
		/// <summary>
		/// Each read builds a new Complex(0, 1), so callers never share one instance.
		/// </summary>
		public static Complex I    //square root of -1
		{
			get
			{
				Complex I = new Complex(0,1);
				return I;
			}
		}
		public static double GoldenRatio
		{
			// Computed on every read: (1 + √5) / 2 ≈ 1.618.
			get{return (1+Math.Sqrt(5))/2;}
		}
		public static double EulerGamma
		{
			get{return 0.577215664901533;}
		} 
		public static double Catalan
		{
			get{return 0.915965594177219;}
		}
		public static double Khinchin
		{
			get{return 2.68545200106531;}
		}
		public static double Glaisher
		{
			get{return 1.28242712910062;}
		}
		#endregion

		#region Constructor
		public Constant()
		{
		}
		#endregion
	}
}
