/*
 * Moves a proton 0.5 m along a field of 80000 V/m. It appends the potential difference (−40000 V),
 * the energy change (about −6.4e-15 J), and the final speed from rest (about 2.8e6 m/s).
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter25
{
  public class Example02
  {
    private string result;

    public Example02()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      ElectricField E = new ElectricField();
      E.X = 80000;
      Position x0 = new Position();
      x0.X = 0;
      Position x1 = new Position();
      x1.X = 0.5;
      ElectricPotentialDifference V = new ElectricPotentialDifference();
      V.V = -E.X * (x1.X - x0.X);
      result += Convert.ToString(V.V) + "\r\n";
      Energy delE = new Energy();
      delE.J = Constant.ElementaryCharge * V.V;
      result += Convert.ToString(delE.J) + "\r\n";
      KineticEnergy k0 = new KineticEnergy();
      k0.J = 0;
      KineticEnergy k1 = new KineticEnergy();
      // k1 has no value here; it is read only after WorkEnergyTheorem runs, so that call must come
      // before the Velocity is built.
      k1.VariableQ = true;
      Work W = new Work();
      W.J = -delE.J;
      FundamentalLaw.WorkEnergyTheorem(k0, W, k1);
      Mass m = new Mass();
      m.kg = Constant.ProtonMass;
      Velocity v = new Velocity(m, k1);
      result += Convert.ToString(v.mPERs) + "\r\n";
    }
  }
}
