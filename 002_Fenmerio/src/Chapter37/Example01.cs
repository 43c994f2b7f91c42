/*
 * Derives a wavelength from double-slit geometry and prints it on its own line.
 */
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;
using System;

namespace Fenmerio.Chapter37
{
	public class Example01
	{
		private string result;
		
		public string Result
		{
			get{return result;}
		}
		public Example01()
		{
		}
		public void Compute()
		{
		
			Science.Physics.GeneralPhysics.Optics op = new Science.Physics.GeneralPhysics.Optics();
			op.DistanceOfSlitSeperation=3E-05;
			op.DistanceOfFringe=0.045;
			op.DistanceToScreen=1.2;
			op.OrderNumber=2;
			// With λ = d·y/(m·L) the inputs give 3E-5 · 0.045/(2 · 1.2) = 5.625E-7.
			op.FindWaveLengthInYoungExperiment();
			result+=Convert.ToString(op.WaveLength)+"\r\n";
		}
	}
}
