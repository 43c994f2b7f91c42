using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter18
{
	/// <summary>
	/// Example 18.7 finds resonances of a tube closed at one end.
	/// </summary>
	public class Example07
	{//Example 18.7 P.473
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			//speed of sound
			double v=343;
			//length of the first resonance
			double L=0.09;
			// The first resonance is a quarter wavelength, f=v/4L: 343/0.36 is about 953 Hz.
			double f=v/4/L;
			//frequency
			result+=Convert.ToString(f)+"\r\n";
			//second resonance length
			result+=Convert.ToString(L*3)+"\r\n";
			//third resonance length
			result+=Convert.ToString(L*5)+"\r\n";
		}
	}
}
