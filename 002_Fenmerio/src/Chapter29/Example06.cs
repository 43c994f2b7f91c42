/*
 * Compute assigns a fixed message to result, replacing any earlier text, and Result returns it.
 */
using Science.Physics.GeneralPhysics ;

namespace  Fenmerio.Chapter29 {

public class Example06 {

  private string result ;

  public Example06 () {}

  public string Result {get{return result ;}}

  public void Compute() {result = "Read the book!";}
}
}
