/*
 * Appends a fixed message pointing to the book; because result starts null, the first call yields
 * just that text.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
	public class Example16
	{
		public Example16()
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
