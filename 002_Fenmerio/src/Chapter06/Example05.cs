/*
 * Computes atan(vx²/(vy·g)) for vx = 13.4 and vy = 50, converts it from radians to degrees with
 * Constant.PI, and appends it to result.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter06 {

public class Example05 {

  private string result ;

  public Example05 () {}

  public string Result {get{return result ; }}
  
  public void Compute () { 
    
     double vx = 13.4 ;
     double vy = 50.0 ;
     double g  = Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity ;

     double pow = Math.Atan((vx*vx)/vy/g) ;
     
            result = result + Convert.ToString(pow * 180 / Science.Physics.GeneralPhysics.Constant.PI) ;
  }

}
}
