using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
    // Example 10-15
    //
    // A massless pulley is suspended from the ceiling, supported by the
    // attachment C as shown in Figure. A 10.0 kg mass and a 40.0 kg mass 
    // are suspended from a flexible cord which passes around the pulley. 
    // The masses are held stationary and then released. 
    //
    // The mmoment of inertia of the pulley about the center of mass is 10.0 kg。m^2
    // find the center of mass of the system and the tension in the short string BC 
    // after the system is released.
    public class Example15
    {
        private string result;
        public Example15()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            double g = Constant.AccelerationOfGravity;

            Length radius = new Length();
            radius.m = 2.0;
            Mass m1 = new Mass();
            m1.kg = 10.0;
            Mass m2 = new Mass();
            m2.kg = 40.0;
            
            // Using Work-Energy theorem
            // (i)
            KineticEnergy K1 = new KineticEnergy();
            K1.J = 0;
            // (f)
            KineticEnergy K2 = new KineticEnergy();
            K2.VariableQ = true;

            // (i)
            PotentialEnergy Ug1 = new PotentialEnergy();
            Ug1.J = 0;
            // (f)
            PotentialEnergy Ug2 = new PotentialEnergy();
            // Taking the start as zero, m1 rises and m2 falls by the radius, so Ug2 = (10 −
            // 40)·g·2, which is negative.
            Ug2.J = m1.kg * g * radius.m + m2.kg * g * (-radius.m);

            // Solves the unknown K2 from K1 + Ug1 = K2 + Ug2, giving K2 = 60g J.
            FundamentalLaw.EnergyConservation(K1, Ug1, K2, Ug2);

            Mass m = new Mass();
            MomentOfInertia I = new MomentOfInertia();
            I.XX = 10.0;
            Length r = new Length();
            r.m = 2;
            // The effective mass includes the pulley inertia as I/r²: 10 + 40 + 10/4 = 52.5 kg.
            m.kg = (m1.kg + m2.kg + I.XX/ r.m/ r.m );

            // Speed from K = ½mv² using that effective mass.
            Velocity vel = new Velocity(m, K2);

            result = result + Convert.ToString(vel.mPERs) + "\r\n";
            // A closed-form check of the same speed, printed after the library result.
            result += Convert.ToString(Math.Sqrt(2.0 * (m2.kg - m1.kg) * g * radius.m / (m1.kg + m2.kg + I.XX / r.m / r.m)));

        }
    }
}
