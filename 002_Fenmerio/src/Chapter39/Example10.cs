using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter39
{
    /// <summary>
    /// Electrons in the beam of particle accelerator travel with a speed 
    /// 0.75 c, where c = 3e+8 meter/second. What is relativistic momentum of 
    /// the electron?
    /// </summary>
    public class Example10
    {
        /// <summary>
        /// Resutl
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example10()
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
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            Velocity v = new Velocity();
            // Only X is set, so the velocity lies along x and P.Norm gives the magnitude of the
            // momentum along that axis.
            v.X = 0.75 * Constant.SpeedOfLightInVacuum;
            Mass rMass = new Mass();
            rMass.kg = Constant.ElectronMass;
            Vector P = Relativity.Momentum(rMass, v);
            // This appends, so a second Compute call adds a second line.
            result += System.Convert.ToString(P.Norm) + "\r\n";
        }
    }
}
