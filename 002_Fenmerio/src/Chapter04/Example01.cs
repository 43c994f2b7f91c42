/*
 * Computes a velocity and a position at t = 5 s, starting at t = 0, each from a time-dependent
 * vector function passed in as a delegate. Accele is the rate of change of Velo, and Velo starts
 * at the same (20, -15) as u0, so the two halves give matching results.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter04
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
      Velocity u0 = new Velocity();
      u0.X = 20;
      u0.Y = -15;
      Vector.FunctionOfTime a = new Vector.FunctionOfTime(Accele);
      Acceleration A = new Acceleration();
      A.VectorFunctionOfTime = a;
      Time t0 = new Time();
      t0.s = 0;
      Time t1 = new Time();
      t1.s = 5;
      // Worked by hand with acceleration 4 along X: (20 + 4·5, -15) = (40, -15), norm √1825 ≈
      // 42.7.
      Velocity v = new Velocity(t0, u0, A, t1);
      result += System.Convert.ToString(v.X) + "  " + System.Convert.ToString(v.Y) + "   " +
      System.Convert.ToString(v.Norm);
      Vector.FunctionOfTime u = new Vector.FunctionOfTime(Velo);
      Velocity u1 = new Velocity();
      u1.VectorFunctionOfTime = u;
      Position r0 = new Position();
      r0.X = 0;
      r0.Y = 0;
      // Worked by hand from the origin: X = 20·5 + 2·5² = 150, Y = -75, norm √28125 ≈ 167.7.
      Position r = new Position(t0, r0, u1, t1);
      result += "   " + System.Convert.ToString(r.X) + "  " + System.Convert.ToString(r.Y) + "   " +
      System.Convert.ToString(r.Norm);
    }

    /// <summary>
    /// Gives the velocity at time t; it must stay consistent with u0 and Accele for the position to
    /// match.
    /// </summary>
    private Vector Velo(Time t)
    {
      Vector u = new Vector();
      u.X = 20 + 4 * t.s;
      u.Y = -15;
      return u;
    }

    /// <summary>
    /// Gives a constant acceleration of 4 along X at every time; no Y value is set.
    /// </summary>
    private Vector Accele(Time t)
    {
      Vector A = new Vector();
      A.X = 4;
      return A;
    }
  }
}
