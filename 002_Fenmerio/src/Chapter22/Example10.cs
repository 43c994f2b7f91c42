/*
 * Appends a fixed message pointing to the book; from a null start the first call gives just that
 * text.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter22
{
	public class Example10
	{
		public Example10()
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
			//Problem 52
			result += "Read the book!";
		}

		private String result;
	}
}
