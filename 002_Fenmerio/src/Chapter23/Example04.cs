/*
 * Finds the equal charge on two 0.03 kg bodies, 2 × 0.15 × sin 5° apart, that satisfies tan 5° =
 * F/(mg). It does this by minimizing a squared residual with a simplex search, then prints the
 * charge and the residual left.
 */
namespace Fenmerio.Chapter23 {
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;
using static Science.Mathematics.Function;

public class Example04 {
	string result;
	
	public string Result { get { return result; } }
	
	
	public void Compute () {
		//To minimize the function, try func(x)
		DoubleAToDouble function = new DoubleAToDouble(func);
		Minimization m = new Minimization (function);
		// The second variable only adds x[1]², so its minimum is at 0 and it has no physical
		// meaning.
		m.NumberOfVariables = 2;
		m.CenterOfInitialSimplex = new double[2] {-4.0e-5, 0.0};
		m.SizeOfInitialSimplex = 1.0e-5;
		m.Compute();
		
		result = result + Convert.ToString(m.MinimumAT[0]) + "\r\n";
		result = result + Convert.ToString(m.MinimumValue) + "\r\n";
		
	}
	
	double func (double[] x) { 
	ElectricCharge q = new ElectricCharge ();
		q.C = x[0];
		Mass m = new Mass();
		m.kg = 0.03;
		Length l = new Length ();
		l.m = 0.15;
		
		Position rp = new Position ();
		rp.X = -l.m*Math.Sin(5.0/180.0*Math.PI);
		Position ri = new Position ();
		ri.X = l.m*Math.Sin(5.0/180.0*Math.PI);
		
		// The separation is about 0.0261 m. Because q appears twice, +q and −q give the same
		// force, and the search's start near −4e-5 decides which sign is found.
		ElectricForce F = new ElectricForce (q, rp, q, ri);
		
		// The residual is zero when the electric force equals mg·tan 5°; squaring it turns that
		// zero into a minimum.
		double funOfX = Math.Tan(5.0/180.0*Math.PI)- F.N/m.kg/Constant.AccelerationOfGravity;

		return funOfX*funOfX + x[1]*x[1];
	}
	
}
}
