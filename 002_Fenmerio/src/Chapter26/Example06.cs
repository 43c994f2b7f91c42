using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter26
{
    /// <summary>
    /// The plates of a parallel plate capacitor are 600 cm2 in area and are separated 
    /// by 0.1 cm. A potential source V= 16 kV (1 kV = kilo volt = 1e+3 volt) is connected 
    /// across the parallel plate capacitor of capacitance C, which produces a charge Q on 
    /// the capacitor. Find the capacitance and the charge Q.
    /// </summary>
    public class Example06
	{
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example06()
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
            Area A = new Area();
            // 600 cm2 = 600e-4 m2 = 0.06 m2.
            A.mSQUARE = 600e-4; // area of the plate
            Length x = new Length();
            // 0.1 cm = 0.1 * 1e-2 m = 0.001 m.
            x.m = 0.1 * 1e-2; // plates is separated by 0.1 cm
            Capacitance C = new Capacitance(A, x); // parallel plate capacitor
            // This is set after C is built. Whether it changes C.F depends on the Capacitance
            // class, and C feeds Q below.
            C.DielectricConstant = 3.7; // works even though it is irrelavant in this context
            // No separator precedes this value, and the four spaces added before Q on the later
            // line keep the two numbers apart.
            result += System.Convert.ToString(C.F); // result is in farad
            ElectricPotentialDifference V = new ElectricPotentialDifference();
            // 16 kV = 16000 V.
            V.V = 16000;
            ElectricCharge Q = new ElectricCharge(C, V);
            result += "    " + System.Convert.ToString(Q.C); // result is in coulomb
        }
	}
}
