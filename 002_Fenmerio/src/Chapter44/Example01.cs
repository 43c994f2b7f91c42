/*
 * Appends the atomic mass unit: 0.012 kg divided by Avogadro's number and by 12, about 1.66e-27
 * kg.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter44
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
      Mass m = new Mass();
      m.kg = 0.012;
      double u = m.kg / Constant.AvogadroConstant / 12;
      result += Convert.ToString(u);
    }
  }
}
