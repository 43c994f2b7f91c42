/*
 * Sets the result to a fixed message pointing to the book, and each Compute call overwrites it.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
{
	public class Example06
	{
		public Example06()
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
			//Problem 53
			result = "Read the book!";
		}

		private String result;
	}
}
