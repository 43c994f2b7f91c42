/*
 * Appends a fixed message pointing to the book; from a null start the first call gives just that
 * text.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter28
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
			//Problem 18
			result += "Read the book!";
		}

		private String result;
	}
}
