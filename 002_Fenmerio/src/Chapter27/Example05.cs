/*
 * Compute appends a fixed message to result, so repeated calls repeat the text.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter27 {
public class Example05 {
  
  private string result ;

  public Example05 () {}

  public string Result {get{return result ;}}

  public void Compute()  {result += "Read the book!" ;}

}
}
