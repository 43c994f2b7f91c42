/*
 * Finds the pressure of 2 mol of ideal gas at 293 in a volume of 0.30. It then writes the internal
 * energy 1.5·P·V and, on a second line, that energy divided by the mole count and by the Avogadro
 * constant, which is the energy per particle.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter21 {

public class Example01 {

  private string result ;

  public Example01 () { }

  public string Result {get { return result ; } }

  public void Compute () {
  
     Science.Physics.GeneralPhysics.IdealGas ideal =   new Science.Physics.GeneralPhysics.IdealGas() ;
           ideal.Volume = 0.30 ;
           ideal.Mole   = 2 ;
           ideal.Temperature = 293 ;
           
           ideal.FindPressure() ;

     // Internal energy of gas.
     
     double internalEnergy = 1.5 * ideal.Pressure * ideal.Volume ;
            result = result + Convert.ToString(internalEnergy) ;

     // Average kinetic energy
    
     double mediumEnergy = internalEnergy / ideal.Mole / Science.Physics.GeneralPhysics.Constant.AvogadroConstant ;
            result = result + "\r\n" + Convert.ToString(mediumEnergy) ;


  }

}
}
