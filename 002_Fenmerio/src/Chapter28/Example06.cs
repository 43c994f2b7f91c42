using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter28
{
    /// <summary>
    /// Find(a) the current in each resistor, (b) the power delivered to each resistor, 
    /// and (c) the equivalent resistance of the circuit displayed in Figure28.02a
    /// </summary>
    public class Example06
	{
        /// <summary>
        /// Result.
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
            ElectricPotentialDifference V = new ElectricPotentialDifference();
            V.V = 18;
            Resistance R1 = new Resistance();
            R1.Ohm = 3;
            Resistance R2 = new Resistance();
            R2.Ohm = 6;
            Resistance R3 = new Resistance();
            R3.Ohm = 9;
            // Current through each resistance
            ElectricCurrent I1 = new ElectricCurrent(R1, V);  // find I
            ElectricCurrent I2 = new ElectricCurrent(R2, V);
            ElectricCurrent I3 = new ElectricCurrent(R3, V);
            result += System.Convert.ToString(I1.A) + "\r\n";  // I1 = 18[V]/3[Ohm] = 6[A]
            result += System.Convert.ToString(I2.A) + "\r\n";  // I2 = 18[V]/6[Ohm] = 3[A]
            // 18 / 9 = 2 A.
            result += System.Convert.ToString(I3.A) + "\r\n";  // I3 = 18[V]/9[Ohm]
            // power delivered to each resistance
            ElectricPower P1 = new ElectricPower(R1, I1);    // (b)
            // By I^2 R the powers are 36 * 3 = 108 W, 9 * 6 = 54 W and 4 * 9 = 36 W.
            ElectricPower P2 = new ElectricPower(R2, I2);    // (b)
            ElectricPower P3 = new ElectricPower(R3, I3);    // (b)
            result += System.Convert.ToString(P1.W) + "\r\n";  // P1 = 108[W]
            result += System.Convert.ToString(P2.W) + "\r\n";  // P2 = 54[W]
            result += System.Convert.ToString(P3.W) + "\r\n";  // P3 = 36[W]
            // The equivalent resistance of the circuit of Display28p2_circuit_parallel_resisrors.png
            Resistance Req_1 = Resistance.Parallel(R1, R2);
            // 2 ohm and 9 ohm in parallel give 18 / 11, about 1.64 ohm.
            Resistance Req_2 = Resistance.Parallel(R3, Req_1);  // equivalent resistance of R3, R2, R1
            result += System.Convert.ToString(Req_2.Ohm) + "\r\n";
        }
	}
}
