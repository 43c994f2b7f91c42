/*
 * Solves a two-body momentum balance. pb holds two default-constructed momenta, and pa pairs a 60
 * kg body with a 0.5 kg body moving at 50 along X. The 60 kg body's X momentum is flagged as the
 * unknown, and its velocity is printed as that momentum divided by 60.
 */
namespace Fenmerio.Chapter09 {
    public class Example01
    {
        string result;
        
        public Example01() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            Science.Physics.GeneralPhysics.Mass M = new Science.Physics.GeneralPhysics.Mass();
            M.kg = 60;
            
            Science.Physics.GeneralPhysics.Mass m = new Science.Physics.GeneralPhysics.Mass();
            m.kg = 0.5;
            
            // V is left default-constructed; it only seeds pa[0], whose X component is flagged for
            // MomentumConservation to set.
            Science.Physics.GeneralPhysics.Velocity V = new Science.Physics.GeneralPhysics.Velocity();
            
            Science.Physics.GeneralPhysics.Velocity v = new Science.Physics.GeneralPhysics.Velocity();
            v.X = 50;
            
            Science.Physics.GeneralPhysics.Momentum[] pb = new Science.Physics.GeneralPhysics.Momentum[2];
            pb[0] = new Science.Physics.GeneralPhysics.Momentum();
            pb[1] = new Science.Physics.GeneralPhysics.Momentum();
            
            Science.Physics.GeneralPhysics.Momentum[] pa = new Science.Physics.GeneralPhysics.Momentum[2];
            pa[0] = new Science.Physics.GeneralPhysics.Momentum(M,V);
            pa[1] = new Science.Physics.GeneralPhysics.Momentum(m,v);
            
            pa[0].XVariableQ = true;
            
            Science.Physics.GeneralPhysics.FundamentalLaw.MomentumConservation(pb,pa);
            
            // Dividing pa[0].X by M.kg = 60 turns the solved momentum into a velocity component;
            // for example, a solved value of −25 would print about −0.4167.
            result += System.Convert.ToString(pa[0].X/M.kg)+"\r\n";
        }
    }
}
