/*
 * Compute assigns a fixed message to result in place of a computed answer.
 */
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter45 {
public class Example03 {

  private         string          result ;

  public Example03 () {}

  public string Result {
    get {return result ;}
  }

  public void Compute () {  result = "Read the book!" ;}
}
}
