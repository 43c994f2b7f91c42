/*
 * Appends a fixed message pointing to the book; a second Compute call doubles the text.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter24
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
			result += "Read the book!";
		}

		private String result;
	}
}
