/*
 * Appends the resistance of a 1 m wire with radius 0.321 mm, then the current at 10 V.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter27
{
  public class Example03
  {
    private string result;

    public Example03()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Length length = new Length();
      length.m = 1;
      Length r = new Length();
      r.m = 0.000321;
      Area A = new Area();
      A.mSQUARE = System.Math.PI * r.m * r.m;
      Resistivity rho = new Resistivity();
      rho.Ohmm = 1.5E-006;
      // A = π·(3.21e-4)² ≈ 3.24e-7 m², so R = 1.5e-6·1/A ≈ 4.63 Ω and I = 10/R ≈ 2.16 A.
      Resistance R = new Resistance(rho, length, A);
      result += Convert.ToString(R.Ohm) + "    ";
      ElectricPotentialDifference V = new ElectricPotentialDifference();
      V.V = 10;
      ElectricCurrent I = new ElectricCurrent(R, V);
      result += Convert.ToString(I.A);
    }
  }
}
