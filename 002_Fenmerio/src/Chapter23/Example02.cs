using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter23 {

/// <summary>
/// Finds the net force on the charge at C from charges A and B, with the result given as i and j
/// components.
/// </summary>
public class Example02 {
  
  private string result ;

  public Example02 () {}

  public string Result {get {return result ;}}

  public void Compute() {

     // first set up three charges.

     Science.Physics.GeneralPhysics.ElectricCharge QplusA = new Science.Physics.GeneralPhysics.ElectricCharge() ;
           // The charge at A has the same value as the charge at C, so the force between them is
           // repulsive.
           QplusA.C =  5.0E-6 ;

     Science.Physics.GeneralPhysics.ElectricCharge QminusB =  new Science.Physics.GeneralPhysics.ElectricCharge() ;
           QminusB.C = -2.0E-6 ;

     Science.Physics.GeneralPhysics.ElectricCharge QplusC =   new Science.Physics.GeneralPhysics.ElectricCharge() ;
           QplusC.C =  5.0E-6 ;

     // next set up three points, three position form origin
     // ABC triplet.

     double d = 1.0E-1 ;
     
     // Coordinates that are not set stay at their default, so this point is taken as the origin.
     Science.Physics.GeneralPhysics.Position  oat = new Science.Physics.GeneralPhysics.Position() ;
                      

     Science.Physics.GeneralPhysics.Position  bat = new Science.Physics.GeneralPhysics.Position() ;
           bat.Y = d ;

     Science.Physics.GeneralPhysics.Position  cat = new Science.Physics.GeneralPhysics.Position() ;
           // C is at (d,d), with d equal to 0.1.
           cat.X = d ;
           cat.Y = d ;

	// next evaluate two electric forces: force on C by A,  FA_B and force on C by B, FC_B.

       Science.Physics.GeneralPhysics.ElectricForce FA_B =  new Science.Physics.GeneralPhysics.ElectricForce(QplusA,oat, QplusC,cat) ; 

       // B is at (0,d), level with C, so its force has only an x part. A acts along the diagonal.
       Science.Physics.GeneralPhysics.ElectricForce FC_B =  new Science.Physics.GeneralPhysics.ElectricForce(QminusB,bat, QplusC, cat) ;

	// finnaly evaluate the resultant electric force.

       Science.Physics.GeneralPhysics.Vector FresultantB = FA_B + FC_B ;

      // Only X and Y are written out; all the charges lie in the z=0 plane.
      result = result + Convert.ToString(FresultantB.X) + " i + " ;
     
      result = result + Convert.ToString(FresultantB.Y) + " j\r\n";


}

}
}
