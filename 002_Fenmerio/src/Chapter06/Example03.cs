/*
 * Appends the speed √(M·a/mu) to Result; with 50, 1.50 and 0.500 this is √150 ≈ 12.2 m/s.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter06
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
      double M = 50;
      double a = 1.50;
      double mu = 0.500;
      Velocity v = new Velocity();
      v.X = Math.Sqrt(M * a / mu);
      result += Convert.ToString(v.mPERs);
    }
  }
}
