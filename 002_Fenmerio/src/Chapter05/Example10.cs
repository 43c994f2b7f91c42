using System;
using Science;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter05
{
    // Example 5-10
    //
    // (Incline Problem 23)
    // 
    // A block 10kg m1 is on a smooth incline cut into the block of
    // 20kg m2. We release the block 20 kg from rest.
    // (a) Assuming all surface are frictionless, find the 
    // acceleration of the block m1.
    // (b) calculate the normal force between the block of mass
    // 10kg and 20kg.
    // (c) calculate the normal force between the block and the 
    // floor.
    // (d) Which block moves faster?
    public class Example10
    {
        private string result;
        public Example10()
        { }
        public string Result
        { get { return result; } }
        public void Compute()
        {
            // Set Total forces
            TotalForce[] f = new TotalForce[2];

            // The masses
            Mass[] m = new Mass[2];

            // The accelerations
            Acceleration[] a = new Acceleration[2];

            // The angle of the incline
            double theta = 20.0 / 180.0 * Math.PI;

            // Set masses
            m[0] = new Mass();
            m[0].kg = 10;
            m[1] = new Mass();
            m[1].kg = 20;

            // no fridction, so there are normal force and gravity for the m1
            // normal force
            Force[] forces_m1 = new Force[2];
            forces_m1[0] = new Force();
            // The normal force on m1 is unknown and acts along y.
            forces_m1[0].YVariableQ = true;
            // gravity
            forces_m1[1] = new Force();
            forces_m1[1].Y = -m[0].kg * Constant.AccelerationOfGravity;

            // The solver writes the unknown components back into these Force objects, which are
            // read later through DecomposedForce.
            f[0] = new TotalForce(forces_m1);

            // For the incline, there will be
            //
            //            \        |
            //             \       y
            //              \      |
            //               \     |
            //                \    |
            //\θθ\θθ\θθ\θθ\θθ\θθ\θθ\θx
            //
            // gravity, normal forces and friction
            Force[] forces_m2 = new Force[3];

            // The constrainted force is along the incline
            // the direction is not defined.
            forces_m2[0] = new Force();
            // Only the x component of the contact force on m2 is unknown.
            forces_m2[0].XVariableQ = true;

            // gravity
            forces_m2[1] = new Force();
            // Gravity on m2 is expressed in axes tilted by θ.
            forces_m2[1].X = m[1].kg * Constant.AccelerationOfGravity * Math.Sin(theta);
            forces_m2[1].Y = -m[1].kg * Constant.AccelerationOfGravity * Math.Cos(theta);

            // normal force
            forces_m2[2]=new Force();
            // The floor's normal force on m2 is unknown and acts along y.
            forces_m2[2].YVariableQ=true;

            f[1] = new TotalForce(forces_m2);

            // please have a solution about the physics law
            //
            // For the block, the accelerations are set up
            //        y
            //        |
            //        |
            //        |____x
            //       / 
            //      / 
            //     /m1
            //    /
            // ──/ 
            //   \
            //    \ 
            //     \m2
            //      \ 
            //       \
            //┬───────╲────────┬
            //        │
            //        │
            //
            a[0] = new Acceleration();
            // m1 moves only vertically and m2 only horizontally; these are the unknown
            // accelerations.
            a[0].YVariableQ = true;
            a[1] = new Acceleration();
            a[1].XVariableQ = true;
            
            NewtonEquation.ConstraintFunctionToBeZero[] constraint=new NewtonEquation.ConstraintFunctionToBeZero[3];

            // Three extra equations, each a function the solver drives to zero.
            constraint[0] = new NewtonEquation.ConstraintFunctionToBeZero(Min1);
            constraint[1] = new NewtonEquation.ConstraintFunctionToBeZero(Min2);
            constraint[2] = new NewtonEquation.ConstraintFunctionToBeZero(Min3);
            
            NewtonEquation E = new NewtonEquation(f, m, a);
            // The constraints must be attached before Solve is called.
            E.Constraint(constraint);
            E.Solve();

            // Answers 
            // (1) Acceleration in the y-direction in terms of known parameters
            
            result = result + Convert.ToString(a[0].Y) + "\r\n";

            // (2) The normal force between the two objects in terms of known parameters.
            result = result + Convert.ToString(f[0].DecomposedForce[0].N) + "\r\n";

            // (3) The acceleration of the second object in terms of known parameters.
            result = result + Convert.ToString((m[1].kg * Math.Sin(theta) - m[0].kg) / (m[0].kg + m[1].kg) * Constant.AccelerationOfGravity) + "\r\n";

            // (4) The normal force between the bottom object and the incline in terms of known parameters.
            result = result + Convert.ToString(m[1].kg * m[0].kg * (Math.Sin(theta) + 1) / (m[0].kg + m[1].kg) * Constant.AccelerationOfGravity) + "\r\n";
        }

        // Newton equation(1)       -N1cosθ+N2=0 
        private double Min1(TotalForce[] f, Mass[] m, Acceleration[] a)
        {
            // Balances m1's normal force against the contact force on m2.
            return f[0].DecomposedForce[0].Y + f[1].DecomposedForce[0].X;
        }


        // Newton equation(2)       -N1sinθ=-m2g
        private double Min2(TotalForce[] f, Mass[] m, Acceleration[] a)
        {
            // The net y force on m2 must vanish.
            return f[1].DecomposedForce[1].Y + f[1].DecomposedForce[2].Y;
        }


        // Equation of constraint   ay=ax tanθ
        private double Min3(TotalForce[] f, Mass[] m, Acceleration[] a)
        {
            return a[0].Y - a[1].X;
        }
    }
}
