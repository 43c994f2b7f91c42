/*
 * Sets a wavelength of 6E-7 and an aperture diameter of 10 on an Optics object, then calls
 * ResolutionOfCircularAperture. MinimumAngleOfResolution is read only after that call and appended
 * to Result.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter38
{
	public class Example05
	{
		string result;

		public Example05()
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
         Optics lambda = new Optics();
         lambda.WaveLength=6E-7;
         lambda.DiameterOfAperture=10.0;
         lambda.ResolutionOfCircularAperture();
         result=result+Convert.ToString(lambda.MinimumAngleOfResolution)+"\r\n";
         
		}
	}
}
