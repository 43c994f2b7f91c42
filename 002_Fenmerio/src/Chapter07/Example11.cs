/*
 * Finds a speed twice for a 1.6 kg mass whose starting kinetic energy is zero. The first pass uses
 * only the work 0.5·k·d² with k = 1000; the second adds a further work term through the array
 * overload. Each speed is printed on its own line, read from a KineticEnergy flagged with
 * VariableQ and passed to WorkEnergyTheorem.
 */
namespace Fenmerio.Chapter07 {
    public class Example11
    {
        string result;
        
        public Example11() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {
            double k = 1000;
         
            Science.Physics.GeneralPhysics.Mass m = new Science.Physics.GeneralPhysics.Mass();
            m.kg = 1.6;
            
            Science.Physics.GeneralPhysics.Displacement d = new Science.Physics.GeneralPhysics.Displacement();
            d.X = 0.02;

            Science.Physics.GeneralPhysics.Work W1 = new Science.Physics.GeneralPhysics.Work();
            W1.J = 0.5*k*d.m*d.m;
            
            Science.Physics.GeneralPhysics.KineticEnergy K0 = new Science.Physics.GeneralPhysics.KineticEnergy();    
            // K0 holds the zero starting energy and is reused unchanged as the start value for the
            // second theorem call.
            K0.J = 0;
            
            Science.Physics.GeneralPhysics.KineticEnergy K1 = new Science.Physics.GeneralPhysics.KineticEnergy();
            K1.VariableQ = true;   
            
            Science.Physics.GeneralPhysics.FundamentalLaw.WorkEnergyTheorem(K0,W1,K1);
            
            Science.Physics.GeneralPhysics.Velocity v1 = new Science.Physics.GeneralPhysics.Velocity(m,K1);
            
            result += System.Convert.ToString(v1.Norm)+"\r\n";
            
            Science.Physics.GeneralPhysics.Work W2 = new Science.Physics.GeneralPhysics.Work();
            // W2 is −4.0 times d.X, so with d.X = 0.02 it is −0.08; it is passed together with W1
            // in the array given to the array overload of WorkEnergyTheorem.
            W2.J = -4.0*d.X;
            
            Science.Physics.GeneralPhysics.Work[] W = new Science.Physics.GeneralPhysics.Work[2];
            
            W[0] = W1;
            W[1] = W2;
            
            Science.Physics.GeneralPhysics.KineticEnergy K2 = new Science.Physics.GeneralPhysics.KineticEnergy();
            // A fresh KineticEnergy is flagged here instead of reusing K1, whose value has already
            // gone into v1.
            K2.VariableQ = true;
            
            Science.Physics.GeneralPhysics.FundamentalLaw.WorkEnergyTheorem(K0,W,K2);
            
            Science.Physics.GeneralPhysics.Velocity v2 = new Science.Physics.GeneralPhysics.Velocity(m,K2);
            
            result += System.Convert.ToString(v2.Norm)+"\r\n";
        }
    }
}
