/*
 * Evaluates the hydrogen ground-state wave function at H's radius value and prints the result on
 * its own line.
 */
using System;
using Science.Mathematics.Calculus;
using Science.Physics.GeneralPhysics;
using DoubleToDouble= Science.Mathematics.Function.DoubleToDouble;
namespace Fenmerio.Chapter42
{
	public class Example04
	{
		private string result;
		public string Result
		{
			get{return result;}

		}
		public Example04()
		{
		}
		public void Compute()
		{
			Hydrogen H = new Hydrogen();
			// The method group becomes a DoubleToDouble delegate bound to this H instance.
			DoubleToDouble psi=H.GroundStateWaveFunction;
			result+=Convert.ToString(psi(H.HydrogenRadiusNanoMeter))+"\r\n";
			
		}
	}
}
