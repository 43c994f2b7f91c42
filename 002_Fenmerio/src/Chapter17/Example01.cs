/*
 * Gets a speed from a bulk modulus and a density through Sound.Speed, then appends that speed and
 * its quotient by a 220 frequency on separate lines.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter17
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
			Elasticity Water = new Elasticity();
			Density density = new Density();
			Water.BulkModulus=2.1E9;
			density.kgPERmCUBE=1E3;
			Sound Vy =new Sound();
			// These inputs give a modulus to density ratio of 2.1E9/1E3 = 2.1E6.
			double v=Vy.Speed(Water,density);
			result+=Convert.ToString(v)+"\r\n";
			double f=220;
			// Prints the wavelength v/f.
			result+=Convert.ToString(v/f);
		}
	}
}
