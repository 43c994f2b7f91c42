/*
 * Adds the heat to warm 0.50 kg through 20 °C at specific heat 4186 to the latent heat of 0.333E6
 * per kg. A fifth of that heat is taken as work and divided by a power of 500 W to give a time in
 * seconds.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter22 {
public class Example02 {

  private string result ;

  public Example02 () { }

  public string Result {get { return result ; } }

  public void Compute () {

     Science.Physics.GeneralPhysics.Mass                mat  = new Science.Physics.GeneralPhysics.Mass() ;
           mat.kg = 0.50 ;

     Science.Physics.GeneralPhysics.Temperature temperat = new Science.Physics.GeneralPhysics.Temperature() ;
           temperat.C = 20.0 ;

     Science.Physics.GeneralPhysics.SpecificHeat corSp = new Science.Physics.GeneralPhysics.SpecificHeat() ;
           corSp.JPERkgPERCelsius = 4186.0 ;

     Science.Physics.GeneralPhysics.LatentHeat corL    = new Science.Physics.GeneralPhysics.LatentHeat() ;
           corL.JPERkg = 0.333E6 ;

     // Heat energy of Cu, U

     Science.Physics.GeneralPhysics.Heat coren  = new Science.Physics.GeneralPhysics.Heat() ;
           // temperat.C is used directly as the temperature change. With these values the heat is
           // 0.50·(4186·20 + 333000) = 0.50·416720 = 208360 J.
           coren.J = mat.kg * (corSp.JPERkgPERCelsius * temperat.C + corL.JPERkg) ;

     // Mechanical work of ice cube, U/5

     Science.Physics.GeneralPhysics.Work icework = new Science.Physics.GeneralPhysics.Work() ;
           icework.J = coren.J / 5 ;

     // Time of ice cube transfer 500J/s

     Science.Physics.GeneralPhysics.Power icepower = new Science.Physics.GeneralPhysics.Power() ;
           icepower.W  = 500.0 ;      

     Science.Physics.GeneralPhysics.Time traTime = new Science.Physics.GeneralPhysics.Time() ;
           // 208360/5 = 41672 J, and 41672/500 ≈ 83.34 s.
           traTime.s = icework.J/icepower.W ;

     // output
     result = result + Convert.ToString(traTime.s) ;

  }
  
}
}
