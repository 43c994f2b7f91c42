using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter02
{
    /// <summary>
    /// Consider a particle with a position vector that varies with time according to 
    /// the expression r(t) = (-4t + 2t^2) i + 0 j + 0 k, where t is in second. 
    /// Evaluate the instantaneous velocity vector at t = 2.5 s?
    /// </summary>
    public class Example03
    {
        /// <summary>
        /// Store result.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example03()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            Time t = new Time();
            Vector.FunctionOfTime rvt = new Vector.FunctionOfTime(Func);
            Position p1 = new Position();
            p1.VectorFunctionOfTime = rvt;
            Position p2 = new Position();
            p2.VectorFunctionOfTime = rvt;
            Position p3 = new Position();
            p3.VectorFunctionOfTime = rvt;
            // x(t) = -4t + 2t^2, so x(0) = 0 and x(1) = -2, giving d1.X = -2.
            t.s = 0;                        // t[1] = 0
            p1.Set(t);                   // computes r[1](t)
            result += System.Convert.ToString(p1.X) + "\r\n"; // X-component of r[1](t)
            t.s = 1;
            p2.Set(t);                   // computes r[2](t)
            result += System.Convert.ToString(p2.X) + "\r\n"; // X-component of r[2](t)
            Displacement d1 = new Displacement(p2, p1);
            result += System.Convert.ToString(d1.X) + "\r\n"; // X-component of displacement due to t[2] and t[1]
            // The positions are reused for the second interval, with x(1) = -2 and x(3) = -18 +
            // ... = 6, so d2.X = 8.
            t.s = 1;                       // t[1] = 1 for eqn: v = [r2(t2)-r1(t1)]/(t2-t1)
            p1.Set(t);                      // computes r[1](t)
            result += System.Convert.ToString(p1.X) + "\r\n"; // r[1]-component of p1
            t.s = 3;
            p2.Set(t);                      // computes r[2](t)
            result += System.Convert.ToString(p2.X) + "\r\n"; // X-component of p2
            Displacement d2 = new Displacement(p2, p1);
            result += System.Convert.ToString(d2.X) + "\r\n"; // X-component of d2
            // Derriviate velocity
            t.Interval = 1;
            Velocity v1 = new Velocity(d1, t); // v1 = d12/(t2-t1)
            result += System.Convert.ToString(v1.X) + "\r\n"; // X-component of v1

            // For d2 the span is 3 - 1 = 2, so v2.X = 8 / 2 = 4.
            t.Interval = 2;
            Velocity v2 = new Velocity(d2, t);
            result += System.Convert.ToString(v2.X) + "\r\n"; // X-component of v2

            t.s = 2.5;
            // p3 is used only here, for the instantaneous velocity at t = 2.5. dx/dt = -4 + 4t
            // gives 6, and Y and Z give 0.
            Velocity v3 = new Velocity(p3, t);
            result += System.Convert.ToString(v3.X) + "\r\n"; // X-component of v3
            result += System.Convert.ToString(v3.Y) + "\r\n"; // Y-component of v3
            result += System.Convert.ToString(v3.Z) + "\r\n"; // Z-component of v3
        }

        /// <summary>
        /// The shared position function for p1, p2 and p3. Only X depends on t.
        /// </summary>
        private Vector Func(Time t)
        {
            Vector v = new Vector();
            v.X = -4 * t.s + 2 *t.s * t.s;
            v.Y = 0;
            v.Z = 0;
            return v;
        }
    }
}
