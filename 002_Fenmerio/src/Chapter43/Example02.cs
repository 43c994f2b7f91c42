using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter43
{
	/// <summary>
	/// Compute amplitude of a CO molecule about its equilibrium state.
	/// </summary>
	public class Example02
	{
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example02()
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
            Molecule m = new Molecule();
            m.Frequency = 6.42e+13; // f for carbon monoxide, in Hz
            m.VibrationalQuantumNumber = 1;
            // m is reused, so the n = 1 energy has to be read before the quantum number changes.
            double v1 = m.VibrationalEnergy;
            m.VibrationalQuantumNumber = 0;
            double v0 = m.VibrationalEnergy; // v0
            // Energy difference between n = 1 to 2 or n = 0 to 1 energy state
            result += System.Convert.ToString(v1-v0) + "\r\n";
            SimpleHarmonicMotion s = new SimpleHarmonicMotion();
            s.Frequency = m.Frequency;
            // The angular frequency must be derived before FindSpringForceConstant, which comes
            // after it.
            s.FindAngularFrequencyFromFrequency();
            s.Mass = 1.14e-26; // mass of CO molecule in kg.
            s.FindSpringForceConstant();
            result += System.Convert.ToString(s.SpringForceConstant) + "\r\n";
            // Hooke's Law
            s.Amplitude = System.Math.Sqrt(v0*2/s.SpringForceConstant);
            result += System.Convert.ToString(s.Amplitude) + "\r\n";
        }
	}
}
