/*
 * Compute assigns a fixed message to result, replacing any earlier text, and Result returns it.
 */
using Science.Physics.GeneralPhysics ;

namespace  Fenmerio.Chapter31 {

public class Example08 {

  private string result ;

  public Example08 () {}

  public string Result {get{return result ;}}

  public void Compute() {result = "Read the book!";}
}
}
