/*
 * Finds the electric potential at (4, 0, 0) from a 2E-6 charge at the origin and a -6E-6 charge at
 * (0, 3, 0). The two potentials are summed into wsup. It then builds the potential energy of a
 * 3E-6 charge at that potential. result holds the potential and the energy on separate lines.
 */
using System ;
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter25 {

public class Example03 {

  private         string          result ;

  public Example03 () {}

  public string Result {
    get {return result ;}
  }

  public void Compute () {

     // <i> part

     Science.Physics.GeneralPhysics.ElectricCharge declanC = new Science.Physics.GeneralPhysics.ElectricCharge() ;
           declanC.C = 2E-6 ;
     Science.Physics.GeneralPhysics.Position     declanR = new Science.Physics.GeneralPhysics.Position() ;
           declanR.X = 0 ;
           declanR.Y = 0 ;
           declanR.Z = 0 ;

     Science.Physics.GeneralPhysics.ElectricCharge omegaC = new Science.Physics.GeneralPhysics.ElectricCharge() ;
           omegaC.C = -6E-6 ;
     Science.Physics.GeneralPhysics.Position     omegaR = new Science.Physics.GeneralPhysics.Position() ;
           omegaR.X = 0 ;
           omegaR.Y = 3 ;
           omegaR.Z = 0 ;

     Science.Physics.GeneralPhysics.Position atR = new Science.Physics.GeneralPhysics.Position() ;
           atR.X = 4 ;
           atR.Y = 0 ;
           atR.Z = 0 ;
      
     // <ii> part

     Science.Physics.GeneralPhysics.ElectricPotential declanV = new Science.Physics.GeneralPhysics.ElectricPotential(declanC,declanR,atR) ;
     Science.Physics.GeneralPhysics.ElectricPotential omegaV  = new Science.Physics.GeneralPhysics.ElectricPotential(omegaC,omegaR,atR) ;
           
           
     // wsup starts empty and has its V set directly, because potentials from several charges add
     // as plain numbers.
     Science.Physics.GeneralPhysics.ElectricPotential wsup = new Science.Physics.GeneralPhysics.ElectricPotential() ;
           wsup.V = declanV.V + omegaV.V ;
     result = result + System.Convert.ToString(wsup.V) + "\r\n" ;

     // <iii> part

     Science.Physics.GeneralPhysics.ElectricCharge extraC = new Science.Physics.GeneralPhysics.ElectricCharge() ;
           extraC.C = 3E-6 ;

     // The distances to the point are 4 and 5. Taken as k·q/r, the potential is k·(2E-6/4 -
     // 6E-6/5) = k·(-7E-7). As q·V, the energy is then 3E-6 times that, k·(-2.1E-12).
     Science.Physics.GeneralPhysics.PotentialEnergy Us = new Science.Physics.GeneralPhysics.PotentialEnergy(extraC,wsup);
     result = result + System.Convert.ToString(Us.J) + "\r\n" ; 

  }
}

}
