/*
 * Builds two resistances from the same 0.10 m length and 2e-4 m² cross-section, one with
 * resistivity 2.82e-8 and one with 3e10. It appends both ohm values, separated by four spaces.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter27
{
	public class Example02
	{
		public Example02()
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
            //Problem 10

            Length L = new Length();
            L.m = 0.10;
            Area CSArea = new Area();
            CSArea.mSQUARE = 2e-4;

            Resistivity copperRho = new Resistivity();
            copperRho.Ohmm = 2.82e-8;
            // L over A is 500 per metre, so ρL/A gives 1.41e-5 here and 1.5e13 for the second.
            Resistance R_copper = new Resistance(copperRho, L, CSArea);

            result += Convert.ToString(R_copper.Ohm) + "    ";

            Resistivity quartzRho = new Resistivity();
            quartzRho.Ohmm = 3e10;
            Resistance R_quartz = new Resistance(quartzRho, L, CSArea);
            result += Convert.ToString(R_quartz.Ohm);
		}

		private String result;
	}
}
