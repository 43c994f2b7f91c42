/*
 * Reduces six capacitors to one equivalent. c[0] to c[5] hold the inputs and c[6] to c[10] the
 * intermediate and final combinations. Each combination is built from earlier entries, so the
 * Parallel and Series calls must keep their order. c[10].F goes into result.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace  Fenmerio.Chapter26 {

public class Example04 {

  private string result ;

  public Example04 () {}

  public string Result {get{return result ;}}

  public void Compute() {

     // Declaration of 6 capacitors and a capacitance array. 

     Science.Physics.GeneralPhysics.Capacitance[] c = new Science.Physics.GeneralPhysics.Capacitance[11] ;

                                     // All 11 slots get an object here. Slots 6 to 10 are then
                                     // replaced by the combination calls.
                                     for (int i = 0 ; i < 11 ; i ++) 
                                         c[i] = new Science.Physics.GeneralPhysics.Capacitance() ;

                                     c[0].F =  4e-6 ;
                                     c[1].F =  1e-6 ;
                                     c[2].F =  3e-6 ;
                                     c[3].F =  6e-6 ;          
                                     c[4].F =  2e-6 ;
                                     c[5].F =  8e-6 ;

     // Evaluation all these 6 capacitors
     // C23

     c[6] = Science.Physics.GeneralPhysics.Capacitance.Parallel(c[1],c[2]) ;

     // C123

     c[7] = Science.Physics.GeneralPhysics.Capacitance.Series(c[0],c[6]) ;

     // C456

     c[8] = Science.Physics.GeneralPhysics.Capacitance.Parallel(c[3],c[4]) ;

     // C123546  

     c[9] = Science.Physics.GeneralPhysics.Capacitance.Series(c[8],c[5]) ;

     // Cwsup (Ceq)

     c[10] = Science.Physics.GeneralPhysics.Capacitance.Parallel(c[7],c[9]) ;

     // With parallel values adding and series values combining by reciprocals: 1+3 = 4 µF, 4 in
     // series with 4 = 2 µF, 6+2 = 8 µF, 8 in series with 8 = 4 µF, and 2+4 = 6 µF. The printed
     // value is therefore about 6E-06.
     result = result + System.Convert.ToString(c[10].F) + "\r\n" ;
   }

}
}
