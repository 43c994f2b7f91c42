/*
 * Finds the speed of a 3 kg body at the foot of a 1 m slope inclined at 30°. It starts at rest and
 * loses 5 J to other work. The work-energy theorem fills in the final kinetic energy, and the
 * speed is then derived from it.
 */
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter08
{
    /// <summary>
    /// 
    /// Content and Chapter	8 Potential energy
    /// Science, General Physics, TimeOnlySolution,
    /// 
    /// </summary>
    public class Example06
    {  
       private string result;

       public string Result
       {
           get
           {
               return result;
           }
       }

        /// <summary>
        /// Constructor
        /// </summary>
        public Example06()
        {

        }


        public void Compute()
        {
            Length h = new Length();
            // Height drop = 1·sin(30°) = 0.5 m, so Ug is about 14.7 J if g is 9.8.
            h.m = 1.0 * Math.Sin(Math.PI/6.0);

            Mass m = new Mass();
            m.kg = 3.0;

            PotentialEnergy Ug = new PotentialEnergy();
            Ug.J = m.kg * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity * h.m;

            Work[] w = new Work[2];
            w[0] = new Work();
            w[0].J = Ug.J;
            
            w[1] = new Work();
            w[1].J = -5.0;
            
            KineticEnergy Ki = new KineticEnergy();
            Ki.J = 0.0;

            KineticEnergy Kf = new KineticEnergy();
            // This flag marks Kf as the unknown, so it must be set before the theorem call fills
            // it in: 0 + 14.7 − 5 ≈ 9.7 J.
            Kf.VariableQ = true;
            FundamentalLaw.WorkEnergyTheorem(Ki,w,Kf);

            // Built only after Kf is solved. With K ≈ 9.7 J and m = 3 kg, √(2K/m) gives about 2.54
            // m/s.
            Velocity v = new Velocity(m,Kf);

            

            result += Convert.ToString(v.mPERs);
 
        } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter08
