/*
 * Sums three planar displacements (175 at 30°, 153 at 110° and 195 along −x) and reports the
 * resultant's x, y, z and length.
 */
namespace Fenmerio.Chapter03 {
using System;
using Science.Physics.GeneralPhysics;
using static Science.Mathematics.Function;
public class Example06 {
	string result;
	public Example06 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Displacement A = new Displacement ();
		A.X = 175.0*Math.Cos(30.0/180.0*Math.PI);
		A.Y = 175.0*Math.Sin(30.0/180.0*Math.PI);
		Displacement B = new Displacement ();
		B.X = 153.0*Math.Cos(110.0/180.0*Math.PI);
		B.Y = 153.0*Math.Sin(110.0/180.0*Math.PI);
		Displacement C = new Displacement ();
		C.X = -195.0;
		
		// With A ≈ (151.6, 87.5), B ≈ (−52.3, 143.8) and C = (−195, 0), D ≈ (−95.8, 231.3) and its
		// norm is about 250.3.
		Vector D = A + B + C;
		//Converting to string
		result = result + Convert.ToString(D.X) + " ";
		result = result + Convert.ToString(D.Y) + " ";
		result = result + Convert.ToString(D.Z) + " ";
		result = result + Convert.ToString(D.Norm) + " " ;
		
	}
}
}
