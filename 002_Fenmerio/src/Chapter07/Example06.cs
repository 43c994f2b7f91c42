/*
 * Finds a spring constant from a 0.55 kg mass hanging at rest with a 0.02 stretch. It then builds
 * a force that depends on position, -k·x along X (FvsX), and a path x = t for t from 0 to 0.02
 * (XvsT). Both go to Work, whose J value is appended. result holds k, four spaces, then that work.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter07 {

public class Example06 {

  private string result ;


  public Example06 () {}

  public string Result {get{return result ; }}

  public void Compute () {


     // Mass of body.

     Science.Physics.GeneralPhysics.Mass massOfBody = new Science.Physics.GeneralPhysics.Mass() ;
     massOfBody.kg = 0.55 ;

     // Spring constant k. We can find the spring constant k = mg/0.02 from
     // an equilibrium hanging body at rest : U = mg = ky ( y = 0.02).
     double k = 0.55 * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity / 0.02 ;

     // result is assigned here rather than appended to, so each Compute starts fresh before the
     // work is added.
     result = Convert.ToString(k) + "    ";

     Science.Physics.GeneralPhysics.Vector.FunctionOfPosition FUNC =
     new Science.Physics.GeneralPhysics.Vector.FunctionOfPosition(this.FvsX) ;
    
     Science.Physics.GeneralPhysics.Force  Force = new Science.Physics.GeneralPhysics.Force() ;
           Force.VectorFunctionOfPosition = FUNC ;

     Science.Physics.GeneralPhysics.Line.Parameterization PARA  = new Science.Physics.GeneralPhysics.Line.Parameterization(this.XvsT)  ;

     Science.Physics.GeneralPhysics.Line path = new Science.Physics.GeneralPhysics.Line(PARA) ;
           path.ParameterStartValue = 0.0 ;
           path.ParameterEndValue = 0.02 ;

     Science.Physics.GeneralPhysics.Work bitSpW = new Science.Physics.GeneralPhysics.Work(Force,path) ;

     result += Convert.ToString(bitSpW.J) ;

  }

  /// <summary>
  /// FvsX recomputes k inline from the same 0.55, g and 0.02 used in Compute. If one changes
  /// without the other, the printed k and the force no longer agree. Only X is set on the returned
  /// vector.
  /// </summary>
  private Science.Physics.GeneralPhysics.Vector FvsX(Science.Physics.GeneralPhysics.Position x)  {

     Science.Physics.GeneralPhysics.Vector pow = new Science.Physics.GeneralPhysics.Vector() ;

           pow.X = -0.55 * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity / 0.02 * x.X ;

return pow ;
  
}



  /// <summary>
  /// XvsT maps the parameter straight to x, so the path's start and end values of 0 and 0.02 are
  /// positions, covering a stretch of 0.02.
  /// </summary>
  private Science.Physics.GeneralPhysics.Position XvsT(double t) {

     Science.Physics.GeneralPhysics.Position at = new Science.Physics.GeneralPhysics.Position() ;
           at.X = t ;

return at ;
}

}
}
