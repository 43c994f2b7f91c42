/*
 * Adds two sinusoidal waves at one point and time, then prints the sum, half a wavelength and
 * twice the amplitude, one value per line.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter18
{
	public class Example02
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example02()
		{
		}
		public void Compute()
		{
			SinusoidalWave y1 = new SinusoidalWave();
			y1.Amplitude=4;
			y1.WaveNumber=3;
			y1.AngularFrequency=2;
			
			SinusoidalWave y2 = new SinusoidalWave();
			y2.Amplitude=4;
			y2.WaveNumber=3;
			// Same amplitude and wave number as y1 with the angular frequency negated, so only
			// that term's sign differs.
			y2.AngularFrequency=-2;
			Time t = new Time();
			t.s=0;
			Length x = new Length();
			x.Magnitude=2.3;
			double y=y1.Magnitude(x,t)+y2.Magnitude(x,t);
			result+=Convert.ToString(y)+"\r\n";
			// WaveLength is read only after this call has derived it from the wave number.
			y1.FindWaveLengthFromWaveNumber();
			double Lambda=y1.WaveLength;
			int n=1;
			result+=Convert.ToString(n*Lambda/2)+"\r\n";
			// With amplitude 4 this prints 8.
			result+=Convert.ToString(2*y1.Amplitude);			
		}
	}
}
