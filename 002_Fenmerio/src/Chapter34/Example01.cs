/*
 * Sets the wave's frequency to 4E7, derives its period, and computes the wavelength as
 * Speed/Frequency using the Speed the object already holds. After setting ElectricFieldMaximum to
 * 750, it reads MagneticFieldMaximum straight back, and Result lists wavelength, period and that
 * value.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter34
{
	public class Example01
	{
		string result;

		public Example01()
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
         PlaneElectromagneticWave wave=new PlaneElectromagneticWave();
         wave.Frequency=4E7;
         wave.FindPeriodFromFrequency();
         wave.WaveLength=wave.Speed/wave.Frequency;
         result=result+Convert.ToString(wave.WaveLength)+"\r\n";
         result=result+Convert.ToString(wave.Period)+"\r\n";
         wave.ElectricFieldMaximum=750.0;
		 result=result+Convert.ToString(wave.MagneticFieldMaximum)+"\r\n";
		}
	}
}
