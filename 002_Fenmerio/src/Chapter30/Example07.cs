/*
 * Computes the magnetic force on a straight 10 A wire along X from x = a to x = b, in a field
 * whose only component is Z = -1/(2π·x) (Bfield). The wire's parameterization (Line) and the field
 * function are passed to MagneticForce. Its X, Y and Z go into result, followed by the closed form
 * I/(2π)·ln(1 + (b-a)/a).
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter30 {
public class Example07 {

  /// <summary>
  /// a and b serve both as the wire's parameter range and as the limits in the closed-form line.
  /// Changing one therefore changes both results together.
  /// </summary>
  private double                  a                              = 1.0 ;
  private double                  b                              = 3.0 ;
  private string                  result ;
  
  public Example07 () {}

  public string Result {get {return result ;}}

  public void Compute() {

     Vector.FunctionOfPosition xSpaceVector = new Vector.FunctionOfPosition(this.Bfield) ;

     // Magnetic field at point r.

     Science.Physics.GeneralPhysics.MagneticField bat = new Science.Physics.GeneralPhysics.MagneticField() ;
           bat.VectorFunctionOfPosition = xSpaceVector ;

     
     Line.Parameterization xline = new Line.Parameterization(this.Line) ;
     Line xWire = new Line(xline) ;
           xWire.ParameterStartValue = a ;
           xWire.ParameterEndValue = b ;
     
     // Electric current on the XLINE.

     Science.Physics.GeneralPhysics.ElectricCurrent CurrentOnXLine = new Science.Physics.GeneralPhysics.ElectricCurrent() ; 
           CurrentOnXLine.A = 10.0 ;

     // Magnetic force on it.

     Science.Physics.GeneralPhysics.MagneticForce FB = new Science.Physics.GeneralPhysics.MagneticForce(CurrentOnXLine,xWire,bat) ;

     result = result + System.Convert.ToString(FB.X) + "\r\n" 
                     + System.Convert.ToString(FB.Y) + "\r\n"
                     + System.Convert.ToString(FB.Z) + "\r\n" ;

     // ln(1 + (b-a)/a) equals ln(b/a). With a = 1, b = 3 and I = 10, this gives 10/(2π)·ln 3 ≈
     // 1.748.
     result = result + System.Convert.ToString(CurrentOnXLine.A / 2 / Science.Physics.GeneralPhysics.Constant.PI 
                     * Math.Log(  1 + ( this.b - this.a) / this.a )  ) + "\r\n" ;

  }

  private Science.Physics.GeneralPhysics.Position Line(double t) {

     Science.Physics.GeneralPhysics.Position at = new Science.Physics.GeneralPhysics.Position() ;
           at.X = t ;
           at.Y = 0.0 ;
           at.Z = 0.0 ;

     return at ;
     
     }
     
  private Science.Physics.GeneralPhysics.Vector Bfield(Science.Physics.GeneralPhysics.Position
                                                                      r) {
     
     Science.Physics.GeneralPhysics.Vector bat = new Science.Physics.GeneralPhysics.Vector() ;
           bat.X =  0 ;
           bat.Y =  0 ;
           // The field divides by r.X, so the wire must not reach x = 0. Starting at a = 1 keeps
           // it away from zero.
           bat.Z = -1.0 
                    / 2 / Science.Physics.GeneralPhysics.Constant.PI
                    / r.X ;


     return bat ;
  }

}
}
