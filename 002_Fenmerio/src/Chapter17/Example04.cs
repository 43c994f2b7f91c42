/*
 * Sets a Sound object's Intensity to 2E-7 and then to 4E-7, reading dB after each assignment, so
 * Result shows the level for both intensities.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter17
{
	public class Example04
	{
		string result;

		public Example04()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void  Compute()
		{
         //Double I problem
         Sound I1=new Sound();
		 I1.Intensity=2E-7;
		 result=result+Convert.ToString(I1.dB)+"\r\n";
		 I1.Intensity=4E-7;
		 result=result+Convert.ToString(I1.dB)+"\r\n";
		}
	}
}
