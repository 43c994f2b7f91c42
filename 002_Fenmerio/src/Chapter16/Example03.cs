/*
 * Derives quantities for a wave with frequency 5 and speed 20 step by step: period, then angular
 * frequency, then wavelength computed here as 20/5 = 4, then wave number. Each Find call follows
 * the assignments it reads, so reordering these lines changes what is printed.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter16
{
	public class Example03
	{
		string result;

		public Example03()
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
         SinusoidalWave wave = new SinusoidalWave();
         wave.Frequency=5.0;
         wave.Amplitude=0.12;
		 wave.Speed=20.0;
		 wave.FindPeriodFromFrequency();
		 wave.FindAngularFrequencyFromPeriod();
         result=result+Convert.ToString(wave.AngularFrequency)+"\r\n";	
         wave.WaveLength=wave.Speed/wave.Frequency;
         result=result+Convert.ToString(wave.WaveLength)+"\r\n";
		 wave.FindWaveNumberFromWaveLength();
         result=result+Convert.ToString(wave.WaveNumber)+"\r\n";
		}
	}
}
