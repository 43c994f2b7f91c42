/*
 * Checks two particle reactions for lepton-number balance by comparing sums of MuonLeptonNumber
 * and ElectronLeptonNumber values set on Particle objects. Each check appends OK or NO plus a line
 * break. The second check needs both the electron and the muon sums to match, and it reuses amun
 * from the first check.
 */
using Science.Physics.GeneralPhysics ;

namespace Fenmerio.Chapter46 {
public class Example03 {

  private string result ;  

  public Example03 () {}

  public string Result {get { return result ;}}
  
  public void Compute() {
      
     // The muon's neutrino

     Science.Physics.GeneralPhysics.Particle mun = new Science.Physics.GeneralPhysics.Particle() ;
           mun.MuonLeptonNumber = + 1 ; 
 
     // Electron

     Science.Physics.GeneralPhysics.Particle e = new Science.Physics.GeneralPhysics.Particle() ;
           e.ElectronLeptonNumber = 1 ;

      // Antineutrino electron
  
     Science.Physics.GeneralPhysics.Particle  aene = new Science.Physics.GeneralPhysics.Particle() ;
           aene.ElectronLeptonNumber = -1 ;    


      // Antimuon neutrino

     Science.Physics.GeneralPhysics.Particle  amun = new Science.Physics.GeneralPhysics.Particle() ;
           amun.MuonLeptonNumber = 1 ;    

        // With the values set above, this compares 1 with 1 + (-1) + 1 = 1, so it appends OK.
        if (mun.MuonLeptonNumber == e.ElectronLeptonNumber + aene.ElectronLeptonNumber + amun.MuonLeptonNumber)
           result = result + "OK" + "\r\n"  ;
        else
           result = result + "NO" + "\r\n"  ;

    // mu				    

     Science.Physics.GeneralPhysics.Particle mu = new Science.Physics.GeneralPhysics.Particle() ; 
           mu.MuonLeptonNumber = 0 ;
           mu.ElectronLeptonNumber = 0 ;

    //  mu-

    Science.Physics.GeneralPhysics.Particle mum = new Science.Physics.GeneralPhysics.Particle() ; 
          mum.MuonLeptonNumber = -1 ;

    //  mu+

    Science.Physics.GeneralPhysics.Particle mup = new Science.Physics.GeneralPhysics.Particle() ; 
          mup.ElectronLeptonNumber = 1 ;
    
        // Taking unset numbers as 0, the muon side is 0 == -1 + 0 + 1, which is true. The electron
        // side is 0 == 0 + 1 + 0, which is false, so this appends NO.
        if (mu.ElectronLeptonNumber == mum.ElectronLeptonNumber + mup.ElectronLeptonNumber + amun.ElectronLeptonNumber
         && mu.MuonLeptonNumber == mum.MuonLeptonNumber + mup.MuonLeptonNumber + amun.MuonLeptonNumber)
           result = result + "OK" + "\r\n"  ;
       else
           result = result + "NO" + "\r\n"  ;
           

  }

}
}
