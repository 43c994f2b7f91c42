/*
 * Finds the image distance for an object 3 from a mirror with focal length -0.25.
 * FindImageDistance is called after both inputs are set, and its result is read afterwards.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter36
{
	public class Example05 
	{//Example 36.5 P.1117
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Mirror lMirror = new Mirror();
			lMirror.FocalLength=-0.25;
			lMirror.ObjectDistance=3;
			lMirror.FindImageDistance();
		
			result+=Convert.ToString(lMirror.ImageDistance)+"\r\n";
			
		}
	}
}
