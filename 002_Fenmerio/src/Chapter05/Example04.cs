/*
 * Solves a 2×2 linear system whose columns are cosine/sine pairs of two fixed angles in radians.
 * The second cosine is negated, and the right-hand side is (0, 122). The two solution values go
 * into result, separated by spaces.
 */
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus ;

namespace Fenmerio.Chapter05 {

public class Example04 {

  private string result ;

  public Example04 () {}

  public string Result {get{return result ;}}

  public void Compute () {

    LinearEquation Newton = new LinearEquation() ;
         double[,]    mArray   = new double[2,2] ;
                                mArray[0,0] =  Math.Cos(0.6457718232379019) ;
                                mArray[0,1] = -Math.Cos(0.9250245035569946) ;
                                mArray[1,0] =  Math.Sin(0.6457718232379019) ;
                                mArray[1,1] =  Math.Sin(0.9250245035569946) ;
         double[]     vArray   = new double[2] ;
                                // vArray[0] keeps its default of 0, so the first row's weighted
                                // sum must come out to zero.
                                vArray[1]   = 122 ;
         Newton.Matrix = mArray ;
         Newton.Vector = vArray ;
         Newton.Solve() ;

     result = result + Convert.ToString(Newton.Solution[0]) + "     "
                     + Convert.ToString(Newton.Solution[1]) ;
  }
}
}
