/*
 * Computes a central mass from an orbit radius of 1.496e11 and a period of 3.1536e7 s (365·86400)
 * as 4π²R³/(G·T²), evaluated left to right.
 */
namespace Fenmerio.Chapter13 {
    public class Example04
    {
        string result;
        
        public Example04() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {
            double R = 1.496e11;
            
            double T = 3.1536e7;
            
            double M = 1.0/Science.Physics.GeneralPhysics.Gravitation.Constant*R*R*R*4*System.Math.PI*System.Math.PI/T/T;
            
            result += System.Convert.ToString(M);
        }
    }
}
