using System ;
using Science.Physics.GeneralPhysics ;

namespace  Fenmerio.Chapter09 {

/// <summary>
/// Ballistic pendulum: the rise height gives the velocity after the collision, and momentum
/// conservation gives the bullet speed.
/// </summary>
public class Example07 {

  private         string          result ;

  public Example07 () {}

  public string Result {
    get {return result ;}
  }

  public void Compute () { 

     // 1st problem :  the equation of motion after the bullet was shot off.

     Science.Physics.GeneralPhysics.Mass bullet = new Science.Physics.GeneralPhysics.Mass() ;
           bullet.kg = 0.01;
     Science.Physics.GeneralPhysics.Mass block = new Science.Physics.GeneralPhysics.Mass() ;
           block.kg = 10.0 ;

     Science.Physics.GeneralPhysics.Velocity vbullet = new Science.Physics.GeneralPhysics.Velocity() ; 
           // The bullet speed is the unknown that the momentum solve works out.
           vbullet.XVariableQ = true ;
      
 
     // 2nd After collision

     Science.Physics.GeneralPhysics.Mass mplusM = new Science.Physics.GeneralPhysics.Mass() ;
           mplusM.kg = bullet.kg + block.kg ;

     Science.Physics.GeneralPhysics.Length h = new Science.Physics.GeneralPhysics.Length() ;
           h.m = 0.1 ;

     Science.Physics.GeneralPhysics.Work w = new Science.Physics.GeneralPhysics.Work() ;
           // Gravity does negative work as the pair rises h=0.1 m.
           w.J = -mplusM.kg * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity * h.m ;

     Science.Physics.GeneralPhysics.KineticEnergy KE1 = new Science.Physics.GeneralPhysics.KineticEnergy() ;
           // KE1 is unknown; the work-energy solve fills it in.
           KE1.VariableQ = true ;

     Science.Physics.GeneralPhysics.KineticEnergy KE2 = new Science.Physics.GeneralPhysics.KineticEnergy() ;
           KE2.J = 0 ;

    // After the loop the block goes up. Then we have an equation from
    // Work-Energy theorem. W = (1/2)mu^2 - (1/2)mu0^2. Just after the
    // bullet was shot the initial kinetic energy mu0m = 0.

      Science.Physics.GeneralPhysics.FundamentalLaw.WorkEnergyTheorem(KE1,w,KE2) ;

     // After finding velocity component of mass block, then evaluate the 
     // linear momentum conservation eq..

     Science.Physics.GeneralPhysics.Velocity vafter = new Science.Physics.GeneralPhysics.Velocity(mplusM,KE1) ;
    
     Science.Physics.GeneralPhysics.Momentum[] bf = new Science.Physics.GeneralPhysics.Momentum[1] ;
                   bf[0] = new Science.Physics.GeneralPhysics.Momentum(bullet,vbullet) ;

     Science.Physics.GeneralPhysics.Momentum[] af = new Science.Physics.GeneralPhysics.Momentum[1] ;
                   af[0] = new Science.Physics.GeneralPhysics.Momentum(mplusM,vafter) ;


 // after find the velocity components after colliding block
 
  Science.Physics.GeneralPhysics.FundamentalLaw.MomentumConservation(bf,af) ;

     // Saving velocity components.

     vbullet.X = bf[0].X / bullet.kg ; 
  
     // Appends a check, ((m+M)/m)·v.
     result = result + Convert.ToString(vbullet.X) + "\r\n" ;
     result += Convert.ToString((bullet.kg + block.kg)/bullet.kg * vafter.X) ;


  }
}
}
