using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter03 {
/// <summary>
/// The displacement between two position vectors.
/// </summary>
public class Example03 {
  
  private string          result ;
  
  public Example03 () {}

  public string Result {get {return result ;}}
  public void Compute () {      


   /// Position and displacement
     Science.Physics.GeneralPhysics.Vector initialP = 
     new Science.Physics.GeneralPhysics.Vector() ;
         initialP.X = 2 ;
         initialP.Y = 2 ;

     Science.Physics.GeneralPhysics.Vector affterP = 
     new Science.Physics.GeneralPhysics.Vector() ;
         affterP.X = 2 ;
         affterP.Y = -4 ;
    
     Science.Physics.GeneralPhysics.Vector 
     dPositon = affterP - initialP ; 
         result =  Convert.ToString(dPositon.X) +  " i "
                        + Convert.ToString(dPositon.Y) + "  j  " ;
   /// compute the displacement and initial and affter positions ends
  
  }
}
}
