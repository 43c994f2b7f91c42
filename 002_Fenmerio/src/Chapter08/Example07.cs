using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter08 {

/// <summary>
/// Two-step motion: a fall through 2 m, then a change to a velocity of 3 m/s.
/// </summary>
public class Example07 {

  private string result ;

  public Example07 () {}

  public string Result {get {return result ; }}

  public void Compute () {


     Science.Physics.GeneralPhysics.Mass mat = new Science.Physics.GeneralPhysics.Mass() ;
           mat.kg = 20.0 ;

     // because of two step process.

     // First we calculate the first step. spring diretion.
     // mu1 = sqrt(2gh) with vertical direction equation.
     // W = mgh

     Science.Physics.GeneralPhysics.Work  W = new Science.Physics.GeneralPhysics.Work() ;
           // W = m·g·h with h = 2 m.
           W.J = mat.kg * Constant.AccelerationOfGravity * 2.0 ;
    
     Science.Physics.GeneralPhysics.KineticEnergy  KE1 = new Science.Physics.GeneralPhysics.KineticEnergy() ;
           KE1.J = 0 ;

     Science.Physics.GeneralPhysics.KineticEnergy KE2 = new Science.Physics.GeneralPhysics.KineticEnergy() ;
           // KE2 is the unknown that the theorem solves for.
           KE2.VariableQ = true;

     Science.Physics.GeneralPhysics.FundamentalLaw.WorkEnergyTheorem(KE1,W,KE2) ;

     Science.Physics.GeneralPhysics.Velocity  VMat = new Science.Physics.GeneralPhysics.Velocity(mat,KE2) ;

     result = result + Convert.ToString(VMat.mPERs) + "\r\n"  ;

     // Then second step. mu2 = 3m/2 with horizontal direction equation.

     Science.Physics.GeneralPhysics.Velocity lastVelocity = new Science.Physics.GeneralPhysics.Velocity() ;
     // Only the size of the velocity affects kinetic energy.
     lastVelocity.Z = 3.0 ;
     Science.Physics.GeneralPhysics.KineticEnergy lastK = new Science.Physics.GeneralPhysics.KineticEnergy(mat,lastVelocity) ;

     // delta KE is THE KE that we want!

     result +=          Convert.ToString(lastK.J - KE2.J) ;


  }
}
}
