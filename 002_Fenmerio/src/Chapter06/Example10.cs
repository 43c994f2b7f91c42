/*
 * Computes a time constant, 0.05 divided by the gravity constant, and the time for a factor-of-ten
 * decay, then appends both to Result.
 */
namespace Fenmerio.Chapter06 {
    public class Example10
    {
        string result;
        
        public Example10() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {
            double m = 0.05;
            
            double g = Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
            
            double tauRelaxation = m/g;
            
            // Since −ln(0.1) = ln(10) ≈ 2.303, t is about 2.303 times tauRelaxation; the two
            // values are joined by three spaces, with no trailing newline.
            double t = -tauRelaxation*System.Math.Log(0.1);
            
            result +=  System.Convert.ToString(tauRelaxation)+"   "+System.Convert.ToString(t);
        }
    }
}
