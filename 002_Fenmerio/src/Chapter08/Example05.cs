/*
 * Finds k = 2·m·g·x/d² from the given mass and lengths, appends it, then appends the speed for
 * kinetic energy ½·k·d². With g near 9.8, k ≈ 953.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter08
{
  public class Example05
  {
    private string result;

    public Example05()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Mass m = new Mass();
      m.kg = 0.035;
      Length d = new Length();
      d.m = 0.12;
      Length x = new Length();
      x.m = 20;
      double k = 2 * m.kg * Constant.AccelerationOfGravity * x.m / d.m / d.m;
      result += Convert.ToString(k);
      KineticEnergy K = new KineticEnergy();
      // This equals m·g·x, about 6.86 J, so the speed is √(2K/m) ≈ 19.8 m/s.
      K.J = 0.5 * k * d.m * d.m;
      Velocity u = new Velocity(m, K);
      result += "\r\n" + Convert.ToString(u.mPERs);
    }
  }
}
