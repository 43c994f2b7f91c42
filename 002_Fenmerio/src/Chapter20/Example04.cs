/*
 * Divides the sum of two Heat values, each built from a mass, a specific heat and the temperatures
 * 20 and 50, by a per-kilogram energy, and prints the resulting mass.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter20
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
			Temperature Ta = new Temperature();
			Ta.C=20;
			Temperature Tmix = new Temperature();
			Tmix.C=50;
			SpecificHeat cWater= new SpecificHeat();
			cWater.JPERkgPERCelsius=Constant.SpecificHeatOfWater;
			SpecificHeat cCoffee = new SpecificHeat();
			// 4186 − 3349 leaves 837 J/(kg·°C) for the second sample.
			cCoffee.JPERkgPERCelsius=4186-3349;
			Mass mw = new Mass();
			mw.kg=0.2;
			Mass mc= new Mass();
			mc.kg=0.1;
			// Both Heat values use the same pair Ta and Tmix, so only mass and specific heat
			// differ.
			Heat hw=new Heat(mw,cWater,Ta,Tmix);
			Heat hc = new Heat(mc,cCoffee,Ta,Tmix);
			LatentHeat Lv= new LatentHeat();
			Lv.JPERkg=2.26E6;
			Mass iceMass = new Mass();
			// The denominator adds Lv, 60300 and the water specific heat times 100 − 50 = 50, all
			// per kilogram.
			iceMass.kg=(hw.J+hc.J)/(Lv.JPERkg
			                        +60300+Constant.SpecificHeatOfWater
			                        *(100-Tmix.C));
			result+=Convert.ToString(iceMass.kg)+"\r\n";

			
			
		}
	}
}
