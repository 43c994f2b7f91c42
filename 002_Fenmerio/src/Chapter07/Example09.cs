/*
 * Uses the work–energy theorem to find the speed of a 6 kg body after a 12 N pull over 3 m against
 * friction of 0.15 times its weight. It then repeats this for pull angles from 0° to 9.9° in 0.1°
 * steps. Output is the first speed, then one "angle speed" line per step.
 */
namespace Fenmerio.Chapter07 {
using System;
using Science.Physics.GeneralPhysics;
public class Example09 {
	string result;
	public Example09 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Mass mass = new Mass ();
		mass.kg = 6.0;
		
		Force pull = new Force ();
		pull.X = 12.0;
		
		Displacement distance = new Displacement ();
		distance.X = 3.0;
		
		Force dragByAir = new Force ();
		// This is −0.15 × 6 × 9.8 ≈ −8.82 N if g is 9.8. The net work is then 36 J − 26.46 J ≈
		// 9.54 J, and the speed is √(2 × 9.54 / 6) ≈ 1.78 m/s.
		dragByAir.X = -0.15 * mass.kg *Constant.AccelerationOfGravity ;
		
		Work[] work = new Work[2];
		work[0]= new Work(pull, distance); 
		work[1]= new Work(dragByAir, distance); 
		
		KineticEnergy initialKineticEnergy = new KineticEnergy ();
		initialKineticEnergy.J = 0.0;
		
		KineticEnergy followingKineticEnergy = new KineticEnergy ();
		// Its energy is never set here and it is read by the Velocity below, so WorkEnergyTheorem
		// is what gives it a value.
		followingKineticEnergy.VariableQ = true;
		
		FundamentalLaw.WorkEnergyTheorem(initialKineticEnergy, work, followingKineticEnergy);
		
		Velocity followingVelocity = new Velocity (mass, followingKineticEnergy);
		result = result + Convert.ToString(followingVelocity.Norm) + "\r\n";
		
		double angle = 0.0;
		for (int i=0; i<100; i++ ){
		    angle = 0.1 * i;
		    Force pull2 = new Force ();
		    pull2.X = 12.0 * Math.Cos(angle/180.0*Math.PI);
		    pull2.Y = 12.0 * Math.Sin(angle/180.0*Math.PI);
		    
		    Force dragByAir2 = new Force ();
		    // Tilting the pull lifts part of the weight, so friction acts on mg − 12·sin θ instead
		    // of mg.
		    dragByAir2.X = -0.15 * (mass.kg*Constant.AccelerationOfGravity - pull2.Y) ;
		
		    Work[] work2 = new Work[2];
		    work2[0]= new Work(pull2, distance); 
		    work2[1]= new Work(dragByAir2, distance);
		    
		    // A new unknown is made on each pass, while the zero initial energy is shared by all
		    // passes.
		    KineticEnergy followingKineticEnergy2 = new KineticEnergy ();
		    followingKineticEnergy2.VariableQ = true;
		    FundamentalLaw.WorkEnergyTheorem(initialKineticEnergy, work2, followingKineticEnergy2);
		    Velocity followingVelocity2 = new Velocity (mass, followingKineticEnergy2);
		    
		    result = result + angle + "  " + Convert.ToString(followingVelocity2.Norm) + "\r\n";
		    
		    }
	}
}
}
