/*
 * Sets a nucleus to mass number 1 and divides a fixed constant by the cube of its Radius, writing
 * the quotient to result.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter44 {

public class Example02 {

  private         string          result ;

  public Example02 () {}

  public string Result {
    get {return result ;}
  }

  public void Compute () {

     Science.Physics.GeneralPhysics.Nucleus nucleus = new Science.Physics.GeneralPhysics.Nucleus() ;
           nucleus.MassNumber = 1 ;
    
     result = result + System.Convert.ToString(3.9868313244519787E-28 / System.Math.Pow(nucleus.Radius,3.0)  ) ;
  }
}
}
