/*
 * Sets the result to a fixed message pointing to the book, and repeated calls overwrite it.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter12
{
	public class Example07
	{
		public Example07()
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
			//Problem 58
			result = "Read the book!";
		}

		private String result;
	}
}
