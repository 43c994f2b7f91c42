/*
 * Gives a 10 kg rigid body cylinder dimensions with radius and height both 5 m, then appends two
 * diagonal components of its moment of inertia, YY then ZZ, each on its own line.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
  public class Example07
  {
    private string result;

    public Example07()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Mass m = new Mass();
      m.kg = 10;
      RigidBody cylinder = new RigidBody(m);
      Length r = new Length();
      r.m = 5;
      Length h = new Length();
      h.m = 5;
      cylinder.SetCylinder(r, h);
      MomentOfInertia I = cylinder.RigidBodyMomentOfInertia;
      result += Convert.ToString(I.YY) + "\r\n";
      result += Convert.ToString(I.ZZ) + "\r\n";
    }
  }
}
