/*
 * Appends the uniform field between plates 3 mm apart at 12 V: E = V/d = 12/0.003 = 4000 V/m.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter25
{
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
      Length d = new Length();
      d.m = 0.003;
      ElectricField E = new ElectricField();
      E.X = V.V / d.m;
      result += Convert.ToString(E.VPERm);
    }
  }
}
