/*
 * Holds two relativity examples: Example12 prints a rest energy in electronvolts, Example01 a
 * dilated time for 3 s at 0.95 of light speed.
 */
using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter39
{
	public class Example12
	{
		private string result;

		public string Result
		{
			get{return result;}
		}
		public Example12()
		{
		}
		public void Compute()
		{
			Mass m = new Mass();
			m.kg=1.67E-27;
			double E = Relativity.RestEnergy(m);
			// Dividing joules by the elementary charge gives electronvolts; for E = mc² this is
			// about 9.4E8.
			result+=Convert.ToString(E/Constant.ElementaryCharge)+"\r\n";
		} 
	} 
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
			Time t= new Time();
			t.s=3;
	
			Velocity v = new Velocity();
			v.X=0.95*Constant.SpeedOfLightInVacuum;
			// With the Lorentz factor 1/√(1 − 0.9025) ≈ 3.20, 3 s becomes about 9.61 s.
			Time Td= Relativity.TimeDilation(t,v);
			result+=Convert.ToString(Td.s)+"\r\n";
			
		} 
	} 
} 
