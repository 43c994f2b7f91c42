/*
 * Sets the result to a fixed message pointing to the book, and each Compute call overwrites it.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter05
{
	public class Example12
	{
		public Example12()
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
			result = "Read the book!";
		}

		private String result;
	}
}
