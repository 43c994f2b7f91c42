/*
 * Sets a focal length of 0.10 and an object distance of 0.30, then calls FindImageDistance and
 * appends ImageDistance; 1/0.10 − 1/0.30 gives 0.15.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter36
{
	public class Example09
	{
		public Example09()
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
			Lens l = new Lens();
			l.FocalLength = 0.10;
			l.ObjectDistance = 0.30;
			l.FindImageDistance();
			result += Convert.ToString(l.ImageDistance);
		}

		private String result;
	}
}
