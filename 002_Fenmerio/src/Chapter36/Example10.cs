/*
 * Finds the image distance for a lens of focal length −0.1 and object distance 0.3; with 1/f =
 * 1/do + 1/di that is −0.075.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter36
{
	public class Example10
	{
		private string result;
		
		public string Result
		{
			get{return result;}
		}
		public Example10()
		{
		}
		public void Compute()
		{
			Lens lens = new Lens();
			lens.FocalLength=-0.1;
			lens.ObjectDistance=0.3;
			lens.FindImageDistance();
			result+=Convert.ToString(lens.ImageDistance);
		}
	}
}
