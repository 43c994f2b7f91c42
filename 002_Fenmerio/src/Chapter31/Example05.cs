/*
 * Sets the result to a fixed message pointing to the book, and each call overwrites it.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter31
{
	public class Example05
	{
		public Example05()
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
