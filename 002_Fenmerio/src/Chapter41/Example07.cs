/*
 * Finds the angular frequency of a mass-spring oscillator with spring constant 573 and mass
 * 8.35E-28. It takes the energy as PlankConstant/(2π) times that frequency, and the temperature as
 * (2/3)·E/BolzmannConstant.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter41
{
	public class Example07
	{
		string result;

		public Example07()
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
         SimpleHarmonicMotion oscillator = new SimpleHarmonicMotion();
         oscillator.SpringForceConstant=573.0;
         oscillator.Mass=8.35E-28;
		 oscillator.FindAngularFrequencyOfMassSpringSystem();
         Energy eV = new Energy();
         eV.J=Constant.PlankConstant/2.0/Math.PI*oscillator.AngularFrequency;
         result=result+Convert.ToString(eV.J)+"\r\n";
         Temperature T = new Temperature();
         // Uses eV.J from the step above, so the energy must be set before this line.
         T.K=2.0/3.0*eV.J/Constant.BolzmannConstant;
         result=result+Convert.ToString(T.K)+"\r\n";
		}
	}
}
