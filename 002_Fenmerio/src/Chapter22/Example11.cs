/*
 * Appends the entropy for four microstates scaled by Avogadro's number, then R·ln 4 (about 11.5
 * J/K) on the next line as a hand value for comparison.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter22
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
      Entropy entropy = new Entropy();
      double n = Constant.AvogadroConstant;
      entropy.NumberOfMicrostates = 4;
      result = Convert.ToString(n * entropy.JPERK) + "\r\n";
      result += Convert.ToString(1 * Constant.UniversalGasConstant * Math.Log(4)) + "\r\n";
    }
  }
}
