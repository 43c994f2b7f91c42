/*
 * Converts 50 °F to Celsius and then to kelvin, in that order because the kelvin step starts from
 * Celsius; this gives 10 °C and about 283 K.
 */
namespace Fenmerio.Chapter19 {
using System;
using Science.Physics.GeneralPhysics;
public class Example01 {
	string result;
	public Example01 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Temperature T = new Temperature ();
		T.F = 50.0;
		T.FindCelsiusFromFahrenheit();
		T.FindAbsoluteFromCelsius();
		
		result = result + Convert.ToString(T.C) + "      " + Convert.ToString(T.K);
	}
}
}
