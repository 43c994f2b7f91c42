/*
 * Multiplies a fixed coefficient by the difference of the fourth powers of 308 and 293, then
 * multiplies that by 600 and writes the result.
 */
using System ;
using Science.Physics.GeneralPhysics ;



namespace Fenmerio.Chapter20 {
  public class Example11 {

  private string result ;

  public Example11 () { }

  public string Result {get { return result ; } }

  public void Compute () {

  // Stephan-Bohiziman law T(sun)^4 - T(Earth)^4

  double W0 = 7.6545E-8 * (Math.Pow(308.0,4.0) - Math.Pow(293.0,4.0)) ;
  result =  Convert.ToString(W0 * 600) ;
   }
}
}
