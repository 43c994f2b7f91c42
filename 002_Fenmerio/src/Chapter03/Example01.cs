/*
 * Converts -3.5 - 2.5i to polar form and back; Result lists the modulus, the angle in degrees,
 * then r·cos t and r·sin t.
 */
using System;

using Science;

using Science.Mathematics;

namespace Fenmerio.Chapter03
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
      Complex z = new Complex(-3.5, -2.5);
      double r = z.Abs;
      double t = z.Arg;
      // The angle is changed from radians to degrees only for printing; t stays in radians for the
      // Cos and Sin calls below.
      result += Convert.ToString(r) + "  " + Convert.ToString(t * 180 / System.Math.PI) + "   ";
      result += Convert.ToString(r * System.Math.Cos(t)) + "  " + Convert.ToString(r * System.Math.Sin(t));
    }
  }
}
