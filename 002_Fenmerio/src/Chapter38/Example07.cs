/*
 * Finds grating diffraction angles in degrees for 632.8e-9 m light on a grating with 6e5 lines per
 * metre. The first uses OrderNumber left unset, and the second sets it to 2.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter38
{
	public class Example07
	{//Example 38.7 P.1260
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Optics optics=new Optics();
			optics.WaveLength=632.8e-9;
			optics.DistanceOfSlitSeperation=1/6e5;
			optics.FindAngleInGratingDiffraction();
			result+=Convert.ToString(optics.AngleOfLine*180/Math.PI)+"\r\n";
			
			optics.OrderNumber=2;
			optics.FindAngleInGratingDiffraction();
			result+=Convert.ToString(optics.AngleOfLine*180/Math.PI)+"\r\n";
			
		}
	}
}
