/*
 * Follows an electron crossing a 0.1 m field region. It appends the Y acceleration (about −3.5e13
 * m/s²), the crossing time 0.1/3e6 ≈ 3.3e-8 s, and the deflection ½·a·t² ≈ −0.02 m.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter23
{
  public class Example11
  {
    private string result;

    public Example11()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      ElectricField E = new ElectricField();
      E.Y = 200;
      Velocity u = new Velocity();
      u.X = 3e6;
      Length l = new Length();
      l.m = 0.1;
      Force[] FF = new Force[1];
      FF[0] = new Force();
      // The electron's charge is negative, so the force points against E.Y.
      FF[0].Y = -Constant.ElementaryCharge * E.Y;
      TotalForce F = new TotalForce(FF);
      Mass m = new Mass();
      m.kg = Constant.ElectronMass;
      Acceleration a = new Acceleration(m, F);
      result += Convert.ToString(a.Y) + "\r\n";
      Time t = new Time();
      // The crossing time uses only the X speed, because the field acts along Y and leaves X
      // motion unchanged.
      t.s = l.m / u.mPERs;
      result += Convert.ToString(t.s) + "\r\n";
      result += Convert.ToString(0.5 * a.Y * t.s * t.s) + "\r\n";
    }
  }
}
