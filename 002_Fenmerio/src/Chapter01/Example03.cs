/*
 * Finds the exponents p and q for which velocity^p times length^q has the dimensions of
 * acceleration, and stores them as text.
 */
namespace Fenmerio.Chapter01 {
using Science.Mathematics.Calculus;
using Science.Physics.GeneralPhysics;
using System;
public class Example03 {
	string result;
	
	public string Result { get { return result; } }
	
	public void Compute () {
		Acceleration a = new Acceleration();
		Velocity v = new Velocity ();
		Length x = new Length ();
		LinearEquation le = new LinearEquation (); 
		
		// Columns hold the length and time exponents of v and x. With v = L¹T⁻¹, x = L¹ and a =
		// L¹T⁻², the equations p+q=1 and −p=−2 give p=2 and q=−1, so a scales as v²/x.
		double[,] matrix = new double[2,2] {{v.DimensionLength, x.DimensionLength}, 
					       {v.DimensionTime, x.DimensionTime} }; 
		
		double[] vector = new double[2] {a.DimensionLength, a.DimensionTime }; 
		le.Matrix = matrix;
	    le.Vector =	vector; 
		le.Solve();
		
		result = Convert.ToString(le.Solution[0]) + "  " + Convert.ToString(le.Solution[1]); 
	}
}
}
