/*
 * Splits a 10 kg body moving at 300 along Y into three equal fragments. Two fragments have known
 * velocities: 450 along Y and 240 along X. The third has its X and Y marked unknown with
 * XVariableQ and YVariableQ. MomentumConservation receives the single initial momentum and the
 * array of three fragment momenta. Afterwards, the third fragment's momentum components are
 * divided by its mass to give its velocity, one line each for X and Y.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace  Fenmerio.Chapter09 {

public class Example18 {

  private         string          result ;

  public Example18 () {}

  public string Result {
    get {return result ;}
  }

  public void Compute () {

     Science.Physics.GeneralPhysics.Mass bmass = new Science.Physics.GeneralPhysics.Mass() ;
           bmass.kg = 10.0 ;

     Science.Physics.GeneralPhysics.Mass bfmass = new Science.Physics.GeneralPhysics.Mass() ;
           // Each fragment is a third of the body, 10/3 ≈ 3.333 kg. The same bfmass.kg later turns
           // the solved momentum back into a velocity.
           bfmass.kg = bmass.kg / 3.0 ;

     // Velocity components

     Science.Physics.GeneralPhysics.Velocity[] velocity = new Science.Physics.GeneralPhysics.Velocity[4] ;
                                               velocity[0] = new Science.Physics.GeneralPhysics.Velocity();
                                               velocity[0].Y = 300.0 ;
                                               velocity[1] = new Science.Physics.GeneralPhysics.Velocity() ;
                                               velocity[1].Y = 450.0 ;
                                               velocity[2] = new Science.Physics.GeneralPhysics.Velocity() ;
                                               velocity[2].X = 240.0 ;
                                               velocity[3] = new Science.Physics.GeneralPhysics.Velocity() ;
                                               velocity[3].XVariableQ = true ;
                                               velocity[3].YVariableQ = true ;

     // Momentum Components

     Science.Physics.GeneralPhysics.Momentum momen1 = new Science.Physics.GeneralPhysics.Momentum(bmass,velocity[0]) ;
     // The unknown fragment sits at index 2, which is the entry read back after conservation.
     // Reordering the array means changing that read as well.
     Science.Physics.GeneralPhysics.Momentum[] momen2 = new Science.Physics.GeneralPhysics.Momentum[3] ;
                                               momen2[0] = new Science.Physics.GeneralPhysics.Momentum(bfmass,velocity[1]) ;
                                               momen2[1] = new Science.Physics.GeneralPhysics.Momentum(bfmass,velocity[2]) ;
                                               momen2[2] = new Science.Physics.GeneralPhysics.Momentum(bfmass,velocity[3]) ;


      // After Linear momentum conservation, we have

      // P1 = P2 with conservation linear momentum.


       Science.Physics.GeneralPhysics.FundamentalLaw.MomentumConservation(momen1,momen2) ;

     // Then we have following result

     result = result + Convert.ToString(momen2[2].X / bfmass.kg) + "\r\n" ;
     // Taking unset components as 0, the Y balance is 10·300 = 3000 against (10/3)·450 = 1500,
     // which leaves 1500. The X balance is 0 against (10/3)·240 = 800, which leaves -800. Divided
     // by 10/3, these give a velocity of 450 along Y and -240 along X.
     result = result + Convert.ToString(momen2[2].Y / bfmass.kg) + "\r\n" ;

  }
}
}
