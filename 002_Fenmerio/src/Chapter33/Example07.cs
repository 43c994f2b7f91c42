/*
 * Sets the result to a fixed message pointing to the book, and each call overwrites it.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter33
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
			result = "Read the book!";
		}

		private String result;
	}
}
