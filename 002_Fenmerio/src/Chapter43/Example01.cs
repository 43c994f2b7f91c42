/*
 * Reads a molecule's rotational energy at quantum numbers 1 and 0 for a fixed moment of inertia.
 * It divides the difference by Constant.PlankConstant to get a frequency.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter43 {

public class Example01 {

  private         string          result  ;

  public Example01 () {}

  public string Result {
    get {return result ;}
  }

  public void Compute () {

     Science.Physics.GeneralPhysics.Molecule oxygen = new Science.Physics.GeneralPhysics.Molecule() ;
           oxygen.MomentOfInertia = 1.46E-46 ; 

           oxygen.RotationalQuantumNumber = 1 ;
     double  j_1oxygenEnergy = oxygen.RotationalEnergy ;
           // Each energy is copied into a local before RotationalQuantumNumber changes, because
           // both reads come from the same object.
           oxygen.RotationalQuantumNumber = 0 ;
     double  j_0oxygenEnergy = oxygen.RotationalEnergy ;

     result = result + System.Convert.ToString((j_1oxygenEnergy - j_0oxygenEnergy)/ Science.Physics.GeneralPhysics.Constant.PlankConstant) ;
  }
}
}
