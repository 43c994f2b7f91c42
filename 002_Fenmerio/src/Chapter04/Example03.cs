/*
 * Solves a launch at speed 11 and 20 degrees. It finds when the vertical velocity reaches zero,
 * doubles that time to get the horizontal range, and evaluates the height at that time. result
 * gets the range, three spaces, then the height.
 */
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus ;

  namespace Fenmerio.Chapter04 {

  public class Example03 {

  private string result ;

  public Example03 () {}

 public string Result {get {return result ;}}

 public void Compute () {

  Science.Physics.GeneralPhysics.Velocity        velocity =
  new Science.Physics.GeneralPhysics.Velocity() ;

      velocity.X = 11.0*Math.Cos( 20*Constant.PI / 180.0 ) ; 
      velocity.Y = 11.0*Math.Sin( 20*Constant.PI / 180.0 ) ; 
     
   
     // The power-0 coefficient is vy and the power-1 coefficient is -g, so the polynomial is vy -
     // g·t. Its single root is the time at the top. With vy = 11·sin 20° ≈ 3.76, that time is
     // 3.76/g.
     PolynomialFunction height = new PolynomialFunction() ;
                        height.MaximumPower = 1 ;
                        height.Which         = 0 ;
                        height.Coefficient   = velocity.Y ;
                        height.Which         = 1 ;
                        height.Coefficient   = -Constant.AccelerationOfGravity ; 
     height.FindRoot() ;
     double        time    = height.Root[0].Real ;
     // Doubling the time to the top gives the whole flight time, which only holds if the landing
     // is at launch height.
     double        dstance = velocity.X * time * 2 ; 
                   result += Convert.ToString(dstance) ; 
     double        abaht   = velocity.Y * time - 0.5*
                  Constant.AccelerationOfGravity*time*time ;
               result = result + "   " + Convert.ToString(abaht) ;

     }

}
}
