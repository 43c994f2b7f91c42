/*
 * Compute overwrites result with three fixed answer lines labelled (A) to (C), and Result returns
 * that text.
 */
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter02 {
public class Example02 {
  
  private string          result ;
  
  public Example02 () {}

  public string Result {get {return result ;}}
  public void Compute () {      
 
   result = "(A) top of the motion\r\n" ;      
   result = result
            + "(B) some position between 0 and 100m\r\n"  ;
   result = result
            + "(C) any position" ;            
   
  }
}
}
