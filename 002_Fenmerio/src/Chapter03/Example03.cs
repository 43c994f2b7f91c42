/*
 * Adds a displacement of 25 at −45° to one of 40 at 60°, and reports the sum's components and
 * length.
 */
namespace Fenmerio.Chapter03 {
using System;
using Science.Physics.GeneralPhysics;
using static Science.Mathematics.Function;
public class Example03 {
	string result;
	
	public string Result { get { return result; } }
	
	public void Compute () {
		
		Displacement A = new Displacement ();
		// Degrees become radians by /180·π. A ≈ (17.68, −17.68) and B ≈ (20.00, 34.64), so C ≈
		// (37.68, 16.96) with a norm of about 41.3.
		A.X = 25.0*Math.Cos(-45.0/180.0*Math.PI);
		A.Y = 25.0*Math.Sin(-45.0/180.0*Math.PI);
		Displacement B = new Displacement ();
		B.X = 40.0*Math.Cos(60.0/180.0*Math.PI);
		B.Y = 40.0*Math.Sin(60.0/180.0*Math.PI);

		Vector C = A + B;
		//Converting to string
		result = result + Convert.ToString(C.X) + " ";
		result = result + Convert.ToString(C.Y) + " ";
		result = result + Convert.ToString(C.Z) + " ";
		result = result + Convert.ToString(C.Norm) + " " ;
		
	}
}
}
