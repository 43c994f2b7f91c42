using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;
namespace Fenmerio.Chapter19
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
			// Converts 25 and 80 degrees Celsius to kelvin and Fahrenheit and prints the two
			// differences on one line.
			Temperature TfC= new Temperature();
			TfC.C=25;
			Temperature T1C= new Temperature();
			T1C.C=80;
			// Each Find call fills K or F from C, so they must run before the subtraction reads
			// them; on the usual scales the differences are 55 and 99.
			TfC.FindAbsoluteFromCelsius();
			TfC.FindFahrenheitFromCelsius();
			T1C.FindAbsoluteFromCelsius();
			T1C.FindFahrenheitFromCelsius();
			result+=Convert.ToString(T1C.K-TfC.K)+"      "+Convert.ToString(T1C.F-TfC.F);
		}
	}
}
