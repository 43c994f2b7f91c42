/*
 * Appends a fixed five-line derivation as text, ending in v as a square root; nothing is computed,
 * and a second Compute call appends it again.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter06
{
	public class Example02
	{
		public Example02()
		{
		}

		public String Result
		{
			get
			{				
				return result;
			}
		}

		public void Compute()
		{
			result += "r = L*sin(theta)  \r\n"
				+ "a = v^2/r  \r\n"
				+ "tan(theta) = a / g    \r\n"
				+ "v^2 = tan(theta) * g * r  \r\n"
				+ "v = Sqrt{tan(theta) * g * L * sin(theta)}";
		}

		private String result;
	}
}
