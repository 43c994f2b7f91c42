using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter14
{
	public class Example08
	{
		public Example08()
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
			// The fall time from 10 m, sqrt(2h/g), evaluated here as sqrt(2*10/g).
			double x = Math.Sqrt(2 * 10 / Constant.AccelerationOfGravity);
			result += Convert.ToString(x);
		}

		private String result;
	}
}
