/*
 * Adds the torques about the origin of a force of 5 along X applied at (0, 1) and a force of -15
 * along Y applied at (-0.5, 0). The Z component of the sum goes into result.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace  Fenmerio.Chapter10 {

public class Example09 {

  private         string          result ;

  public Example09 () {}

  public string Result {
    get {return result ;}
  }

  public void Compute () {

     Science.Physics.GeneralPhysics.Position orpoint = new Science.Physics.GeneralPhysics.Position() ;
           orpoint.Y =  1 ;

     Science.Physics.GeneralPhysics.Position bottomrod = new Science.Physics.GeneralPhysics.Position() ;
           bottomrod.X = -0.5 ;

     // Forces

     Science.Physics.GeneralPhysics.Force force1 = new Science.Physics.GeneralPhysics.Force() ;
           force1.X = 5 ;

     Science.Physics.GeneralPhysics.Force force2 = new Science.Physics.GeneralPhysics.Force() ;
           force2.Y = -15 ;

     Science.Physics.GeneralPhysics.Torque tor = new Science.Physics.GeneralPhysics.Torque(orpoint,force1) ;
     Science.Physics.GeneralPhysics.Torque tor2 = new Science.Physics.GeneralPhysics.Torque(bottomrod,force2) ;

     // Taken as r × F, the Z parts are 0·0 - 1·5 = -5 and (-0.5)·(-15) - 0·0 = 7.5, for a sum of
     // 2.5.
     Science.Physics.GeneralPhysics.Vector tors = tor + tor2 ;
     result = result + Convert.ToString(tors.Z) ;
  }
}
}
