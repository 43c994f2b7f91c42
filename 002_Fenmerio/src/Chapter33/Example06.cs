/*
 * Builds a CircuitRLC from R, L and C, then divides a voltage by its impedance at one frequency to
 * get a current. The power is current times voltage scaled by the power factor at that frequency.
 */
using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter33
{
    // Example 33-6
    public class Example06
    {
        private string result;
        public Example06()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            Resistance resistance = new Resistance();
            resistance.Ohm = 425;

            Inductance induc = new Inductance();
            induc.H = 1.25;

            Capacitance cap = new Capacitance();
            cap.F = 3.5E-6;

            Frequency freq = new Frequency();
            // This Hz value gives an angular frequency of 377 rad/s, since 377/(2π) ≈ 60.0 Hz.
            freq.Hz = 377 / 2.0 / Math.PI;

            ElectricPotentialDifference V_max = new ElectricPotentialDifference();
            // Holds 150/√2 ≈ 106.07 V, the rms value for a 150 V amplitude, and both the current
            // and the power below use it.
            V_max.V = 150 / Math.Sqrt(2);

            CircuitRLC RLC = new CircuitRLC(resistance, induc, cap);

            ElectricCurrent I = new ElectricCurrent();
            I.A = V_max.V / RLC.Impedance(freq);
            ElectricPower P = new ElectricPower(I, V_max);
            P.W = P.W * RLC.PowerFactor(freq);
            result += Convert.ToString(P.W) + "\r\n";
        }
    }
}
