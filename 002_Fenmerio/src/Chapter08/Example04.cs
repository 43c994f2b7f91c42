/*
 * Sets the result to a fixed message pointing to the book, and repeated Compute calls overwrite
 * it.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter08
{
	public class Example04
	{
		public Example04()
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
			//Problem 75
			result = "Read the book!";
		}

		private String result;
	}
}
