using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter08
{
	/// <summary>
	/// A ball of mass m = 1 kg is released from rest at height h = 20 m.
	/// What is the ball's speed when the kinetic energy of ball equals the potential energy?
	/// </summary>
	public class Example08
	{
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example08()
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
            Mass m = new Mass();
            m.kg = 1;
            Length h = new Length();
            h.m = 20;
            PotentialEnergy Pe = new PotentialEnergy();
            // Pe = m g h = 1 * g * 20 J.
            Pe.J = m.kg * Constant.AccelerationOfGravity * h.m;
            Work W = new Work();
            W.J = Pe.J;
            KineticEnergy K1 = new KineticEnergy();
            K1.J = 0;
            KineticEnergy K2 = new KineticEnergy();
            // Marks K2 as the unknown, so WorkEnergyTheorem solves for it from K1 and W.
            K2.VariableQ = true;
            // Since K1 = 0, K2.J ends equal to W.J, which equals Pe.J.
            FundamentalLaw.WorkEnergyTheorem(K1, W, K2);
            Velocity v = new Velocity(m, K2);
            // Where kinetic equals potential energy, kinetic energy is K2.J / 2, so v = sqrt(2 (K2.J / 2) / m).
            double speed = Math.Sqrt(K2.J / m.kg);
            result += System.Convert.ToString(speed);
        }
	}
}
