/*
 * Finds an unknown specific heat by calorimetry. The heat gained by 0.4 kg of water warming from
 * 20 to 22.4 °C is equated with the heat lost by a 50 g sample cooling from 200 °C.
 */
namespace Fenmerio.Chapter20 {
using System;
using Science.Physics.GeneralPhysics;
public class Example02 {
	string result;
	public Example02 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Mass m = new Mass ();
		m.kg = 400e-3;
		
		Temperature T0 = new Temperature ();
		T0.C = 20.0;
		Temperature T = new Temperature ();
		T.C = 22.4;
		
		SpecificHeat cw = new SpecificHeat ();
		cw.JPERkgPERCelsius = Constant.SpecificHeatOfWater;
		
		Heat Qw = new Heat (m, cw, T0, T);
		
		// The same Temperature objects are reused after Qw is built. With c = 4186, Qw ≈ 4019 J,
		// which gives about 4019 / (0.05 × 177.6) ≈ 453 J/(kg·°C).
		T0.C = 200.0;
		T.C = 22.4;
		
		Mass m2 = new Mass ();
		m2.kg = 50.0e-3;
		SpecificHeat ca = new SpecificHeat (Qw, m2 , T0, T);
		
		result += Convert.ToString(ca.JPERkgPERCelsius);
	}
}
}
