using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
    /// <summary>
    /// Compute final speed of a mass between initial position x1 to final position x2.
    /// </summary>
    public class Example07
    {
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example07()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perform the computation.
        /// </summary>
        public void Compute()
        {
            Mass m1 = new Mass();
            m1.kg = 6;
            Displacement s = new Displacement();
            s.X = 3;
            Force F = new Force();
            F.X = 12;
            // W = 12 N * 3 m = 36 J.
            Work W = new Work(F, s);
            KineticEnergy Ki = new KineticEnergy();
            Ki.J = 0;
            KineticEnergy Kf = new KineticEnergy();
            // Only the variable-flagged quantity is solved for. Ki stays fixed at 0.
            Kf.VariableQ = true;// Set kinetic energy to a variable
            FundamentalLaw.WorkEnergyTheorem(Ki, W, Kf);
            // From K = m v^2 / 2, the expected speed is sqrt(2 * 36 / 6) = sqrt(12), about 3.46
            // m/s.
            Velocity v = new Velocity(m1, Kf);
            result += System.Convert.ToString(v.mPERs);
        }
    }
}
