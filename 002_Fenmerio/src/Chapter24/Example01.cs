/*
 * Computes the electric flux of a 1 µC point charge at the origin through a unit sphere. The
 * library evaluates it from a field delegate and a surface parameterization and returns a value
 * with a standard deviation. By Gauss's law the expected result is Q/ε₀ ≈ 1.13e5 N·m²/C.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter24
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
      // The field delegate takes position and time; the time argument is ignored, so the field is
      // static.
      Vector.Field vectorfield = new Vector.Field(efield);
      ElectricField efield1 = new ElectricField();
      efield1.VectorField = vectorfield;
      Surface.Parameterization spherical = new Surface.Parameterization(func);
      Surface surface = new Surface();
      surface.ParameterToPosition = spherical;
      surface.Parameter1StartValue = 0;
      surface.Parameter1EndValue = System.Math.PI;
      surface.Parameter2StartValue = 0;
      // Parameter 1 is the polar angle over 0 to π and parameter 2 the azimuth over 0 to 2π,
      // covering the whole sphere once.
      surface.Parameter2EndValue = 2.0 * System.Math.PI;
      Time t = new Time();
      ElectricFlux flux1 = new ElectricFlux(efield1, surface, t);
      // The cast to Scalar exposes StandardDeviation, printed as the uncertainty of the flux.
      result += System.Convert.ToString(flux1.NmSQUAREPERC) + "  +/-   " +
          System.Convert.ToString((flux1 as Scalar).StandardDeviation);
    }

    /// <summary>
    /// Coulomb field kQ/r² along the unit vector r/|r|; on the unit sphere distance is 1, so there
    /// is no division by zero.
    /// </summary>
    private Vector efield(Position r, Time t)
    {
      Vector e = new Vector();
      double distance = Math.Sqrt(r.X * r.X + r.Y * r.Y + r.Z * r.Z);
      double a = 1 / (4 * System.Math.PI) / Constant.PermittivityOfFreeSpace;
      double Q = 1E-6;
      e.X = a * Q / distance / distance * r.X / distance;
      e.Y = a * Q / distance / distance * r.Y / distance;
      e.Z = a * Q / distance / distance * r.Z / distance;
      return e;
    }

    /// <summary>
    /// Maps the polar angle x and azimuth y to a point on a sphere of radius 1.
    /// </summary>
    private Position func(double x, double y)
    {
      Position p = new Position();
      p.X = 1 * Math.Sin(x) * Math.Cos(y);
      p.Y = 1 * Math.Sin(x) * Math.Sin(y);
      p.Z = 1 * Math.Cos(x);
      return p;
    }
  }
}
