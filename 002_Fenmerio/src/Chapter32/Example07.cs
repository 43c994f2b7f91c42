/*
 * Appends an LC circuit's natural frequency, the charge at 12 V (C·V = 1.08e-10 C), and the peak
 * current, then a fixed message.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter32
{
  public class Example07
  {
    private string result;

    public Example07()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Inductance L = new Inductance();
      L.H = 0.00281;
      Capacitance C = new Capacitance();
      C.F = 9.0E-012;
      CircuitLC circuit = new CircuitLC(L, C);
      result += Convert.ToString(circuit.NaturalFrequency) + "\r\n";
      ElectricPotentialDifference voltage = new ElectricPotentialDifference();
      voltage.V = 12;
      ElectricCharge q = new ElectricCharge(C, voltage);
      result += Convert.ToString(q.C) + "\r\n";
      ElectricCurrent i = new ElectricCurrent();
      // Peak current is 2π·f·q; if f = 1/(2π√(LC)) ≈ 1.0e6, this is q/√(LC) ≈ 6.8e-4 A.
      i.A = 2 * System.Math.PI * circuit.NaturalFrequency * q.C;
      result += Convert.ToString(i.A) + "\r\n";
      result += "Read the book!";
    }
  }
}
