/*
 * Computes the work done by a position-dependent force along a straight path on the x axis from x
 * = 0 to x = 6. The force is 5 up to x = 4 and then falls linearly to 0 at x = 6, so the expected
 * work is 20 + 5 = 25 J.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
  public class Example04
  {
    private string result;

    public Example04()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Vector.FunctionOfPosition forceFunction = new Vector.FunctionOfPosition(FvsX);
      Force F = new Force();
      F.VectorFunctionOfPosition = forceFunction;
      Line.Parameterization path = new Line.Parameterization(XvsT);
      Line C = new Line(path);
      C.ParameterStartValue = 0;
      C.ParameterEndValue = 6;
      Work W = new Work(F, C);
      result = Convert.ToString(W.J);
    }

    /// <summary>
    /// At x = 4 both ranges match; the first branch wins with 5, and the second would also give 15
    /// − 10 = 5, so the force is continuous there.
    /// </summary>
    private Vector FvsX(Position x)
    {
      Vector F = new Vector();
      if (x.X >= 0 & x.X <= 4)
        F.X = 5;
      else if (x.X >= 4 & x.X <= 6)
        F.X = 15 - 2.5 * x.X;
      else
        F.X = 0;
      return F;
    }

    /// <summary>
    /// The parameter maps directly onto X, so parameter values 0 to 6 sweep x from 0 to 6.
    /// </summary>
    private Position XvsT(double t)
    {
      Position x = new Position();
      x.X = t;
      return x;
    }
  }
}
