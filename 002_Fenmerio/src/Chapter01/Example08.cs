/*
 * Builds an AreaVector from two Length values, 12.71 and 3.46 m in that argument order, and stores
 * its mSQUARE reading as text in Result.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter01
{
	public class Example08
	{
		string result;

		public Example08()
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
		  Length a = new Length();
          a.m=3.46;
          Length b = new Length();
          b.m=12.71;
          AreaVector c=new AreaVector(b,a);
           
		  result = Convert.ToString(c.mSQUARE);
		}
	}
}
