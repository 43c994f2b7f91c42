/*
 * Counts the atoms in a sample. A density of 2.7 and a volume of 0.20 are each converted from cgs
 * to mks and combined into a Mass. That mass is converted back to cgs, divided by the AtomicMass
 * of the atom with AtomNumber 13, and multiplied by the Avogadro constant. Compute stores the
 * number in result, which Result returns.
 */
using System;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter01 {
public class Example01 {
 
  private string          result ;
  
  public Example01 () {}

  public string Result {get {return result ;}}
  public void Compute () {  

  // Atom 
     Science.Physics.GeneralPhysics.Atom unitedState = new Science.Physics.GeneralPhysics.Atom() ;
                        unitedState.AtomNumber  = 13 ; 
                        unitedState.Find()              ;
  // Evaluation mass density
     Science.Physics.GeneralPhysics.Volume     vol    = new Science.Physics.GeneralPhysics.Volume()     ;
                        vol.Magnitude = 0.20 ;                  
                        vol.mCUBE = Science.Physics.GeneralPhysics.Unit.cgsTOmks(vol) ;
     Science.Physics.GeneralPhysics.Density    density = new Science.Physics.GeneralPhysics.Density() ;
                        density.Magnitude = 2.7 ; 
                        density.kgPERmCUBE = Science.Physics.GeneralPhysics.Unit.cgsTOmks(density) ;
     Science.Physics.GeneralPhysics.Mass        mass = 
       new Science.Physics.GeneralPhysics.Mass(density,vol) ;

  // Atomic mass

       double atom1 = Science.Physics.GeneralPhysics.Unit.mksTOcgs(mass) 
                    / unitedState.AtomicMass * Science.Physics.GeneralPhysics.Constant.AvogadroConstant ; 


        // result is null before the first Compute, and C# string concatenation treats null as
        // empty. So the first call yields just the number, and each later call appends another
        // number after it.
        result = result + Convert.ToString(atom1) ;

   }


}
}
