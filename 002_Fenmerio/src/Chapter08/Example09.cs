/*
 * A 0.8 kg bird moving at 1.2 m/s compresses a spring with k = 50. The code finds the compression
 * without friction, then the two roots of the energy balance with a friction coefficient of 0.5.
 */
namespace Fenmerio.Chapter08 {
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;
using static Science.Mathematics.Function;
public class Example09 {
	string result;
	
	public string Result { get { return result; } }
	
	public void Compute () {
		Mass bird = new Mass(); 
		PolynomialFunction PEofBird = new PolynomialFunction ();
		Velocity birdv = new Velocity (); 
		
		double birdmass = 0.8;// kg
		double
		birdvelocity = 1.2;//m/s
		double k = 50.0;
		double frictionCoeff = 0.5;
		
		bird.kg = birdmass;
		birdv.X = birdvelocity; 
		
		KineticEnergy KE = new KineticEnergy (bird, birdv);
		
		// KE = 0.5 × 0.8 × 1.2² = 0.576 J, and setting ½kx² equal to KE gives x = √(2 × 0.576 /
		// 50) ≈ 0.152 m.
		double Ra = Math.Sqrt(2.0*KE.J/k);
		result = result + Convert.ToString(Ra);
		
		// The equation is 25x² + 3.92x − 0.576 = 0 with g = 9.8. Its roots are about 0.092 and
		// −0.249; only the positive one is a compression, though both are printed.
		PEofBird.MaximumPower = 2;
		PEofBird.Which = 0;
		PEofBird.Coefficient = -KE.J;
		PEofBird.Which = 1;
		PEofBird.Coefficient = frictionCoeff*bird.kg*Constant.AccelerationOfGravity;
		PEofBird.Which = 2;
		PEofBird.Coefficient = 0.5*k;
		
		PEofBird.FindRoot();
		result = result + "\r\n" + Convert.ToString(PEofBird.Root[0].Real);	
		result = result + "\r\n" + Convert.ToString(PEofBird.Root[1].Real);
		
	}
}
}
