/*
 * Applies conservation of angular momentum about Z: momentum from the first inertia at 2 rad/s is
 * divided by a second inertia to give the new angular speed.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
{
  public class Example08
  {
    private string result;

    public Example08()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Mass M = new Mass();
      M.kg = 100;
      Length L = new Length();
      L.m = 2;
      RigidBody pole = new RigidBody(M);
      // The same 2 m length is used as both radius and height.
      pole.SetCylinder(L, L);
      MomentOfInertia I = new MomentOfInertia();
      // The extra term is 60·2² = 240 added to the pole's own ZZ component.
      I.ZZ = pole.RigidBodyMomentOfInertia.ZZ + 60 * L.m * L.m;
      AngularVelocity w0 = new AngularVelocity();
      w0.Z = 2;
      AngularMomentum l0 = new AngularMomentum(I, w0);
      MomentOfInertia I2 = new MomentOfInertia();
      I2.ZZ = pole.RigidBodyMomentOfInertia.ZZ + 15;
      AngularVelocity w1 = new AngularVelocity();
      // The result is ω₁ = (I_pole + 240)·2 / (I_pole + 15).
      w1.Z = l0.Z / I2.ZZ;
      result += Convert.ToString(w1.Z);
    }
  }
}
