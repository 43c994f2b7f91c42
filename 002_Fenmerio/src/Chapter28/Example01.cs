/*
 * Models a 12 V source with 0.05 Ω internal resistance driving a 3 Ω load through
 * Resistance.Series. Six values are appended one per line: the current, the terminal voltage, the
 * load power, the internal power, the power from current and voltage, and the load plus internal
 * power.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter28
{
    // Example 28-1
    public class Example01
    {
        private string result;
        public Example01()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {

            ElectricPotentialDifference V = new ElectricPotentialDifference();
            V.V = 12;

            Resistance R_ext = new Resistance();
            R_ext.Ohm = 3;
            Resistance R_int = new Resistance();
            R_int.Ohm = 0.05;
            Resistance R_min = Resistance.Series(R_ext, R_int);

            // The current depends on R_min rather than R_ext alone, so R_int affects every value
            // computed after it.
            ElectricCurrent I=new ElectricCurrent(R_min, V);

            result = result + Convert.ToString(I.A) + "\r\n";
            result = result + Convert.ToString(V.V - R_int.Ohm * I.A) + "\r\n";

            ElectricPower P1 = new ElectricPower(R_ext, I);
            result = result + Convert.ToString(P1.W) + "\r\n";

            ElectricPower P2 = new ElectricPower(R_int, I);
            result = result + Convert.ToString(P2.W) + "\r\n";

            ElectricPower P3 = new ElectricPower(I, V);
            result = result + Convert.ToString(P3.W) + "\r\n";


            result = result + Convert.ToString(P1.W + P2.W) + "\r\n";
        }
    }
}
