/*
 * Sets the result to a fixed message pointing to the book, and each Compute call overwrites it.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter14
{
	public class Example09
	{
		public Example09()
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
			//Problem 10
			result = "Read the book!";
		}

		private String result;
	}
}
