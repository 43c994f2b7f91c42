/*
 * Builds a moment of inertia from a 2.66e-26 kg mass and a 1.21e-10 m length and prints it. It
 * then prints the rotational kinetic energy at 4.6e12 about Z.
 */
namespace Fenmerio.Chapter10 {
    public class Example03
    {
        string result;
        
        public Example03() {}
        
        public string Result {
        get
            {
                return result;
            }
        }
        
        public void Compute()
        {
            Science.Physics.GeneralPhysics.Mass m = new Science.Physics.GeneralPhysics.Mass();
            m.kg = 2.66e-26;
            
            Science.Physics.GeneralPhysics.Length l = new Science.Physics.GeneralPhysics.Length();
            l.m = 1.21e-10;
            
            Science.Physics.GeneralPhysics.MomentOfInertia rotI = new Science.Physics.GeneralPhysics.MomentOfInertia();
            // Evaluated left to right, 2.0·m·l/2·l/2 equals 2·m·(l/2)², that is m·l²/2.
            rotI.ZZ = 2.0*m.kg*l.m/2*l.m/2;
            
            result += System.Convert.ToString(rotI.ZZ)+"\r\n";
            
            Science.Physics.GeneralPhysics.AngularVelocity omegaz = new Science.Physics.GeneralPhysics.AngularVelocity();
            omegaz.Z = 4.6e12;
            
            
            Science.Physics.GeneralPhysics.KineticEnergy rKE = new Science.Physics.GeneralPhysics.KineticEnergy(rotI, omegaz);
            
            // Unlike the inertia line, the energy line gets no trailing CRLF.
            result += System.Convert.ToString(rKE.J);
        }
    }
}
