/*
 * Holds a mass and a MomentOfInertia whose XX, YY and ZZ are set by one of the shape methods, and
 * searches for static equilibrium by minimization. The shape methods use the mass given to the
 * constructor, so after the default constructor the mass is zero and every moment is zero.
 * SolveStaticEquilibrium packs every coordinate flagged as variable into one vector, and Func
 * unpacks it in the same order. Func then scores the trial by the squares of total force, total
 * torque and each constraint value.
 */
using System;
using Science.Mathematics.Calculus;
using static Science.Mathematics.Function;


namespace Science.Physics.GeneralPhysics
{
    public class RigidBody
    {
        /// <summary>
        /// Kilograms, read from Mass.kg once; later changes to that Mass do not reach it.
        /// </summary>
        double mass;
        MomentOfInertia I = new MomentOfInertia();

        public RigidBody()
        {
        }

        public RigidBody(Mass m)
        {
            mass = m.kg;
        }

        public void SetCylinder(Length radius, Length height)
        {
            // Example with mass 12, height 1 and radius 2: XX = 1 + 12 = 13, YY is the same, and
            // ZZ = 24.
            I.XX = 1.0 / 12.0 * mass * height.m * height.m + 1.0 / 4.0 * mass * radius.m * radius.m;
            I.YY = I.XX;
            I.ZZ = 1.0 / 2.0 * mass * radius.m * radius.m;
        }

        public void SetEllipsoid(Length a, Length b, Length c)
        {
            I.XX = 1.0 / 5.0 * mass * (b.m * b.m + c.m * c.m);
            I.YY = 1.0 / 5.0 * mass * (a.m * a.m + c.m * c.m);
            I.ZZ = 1.0 / 5.0 * mass * (a.m * a.m + b.m * b.m);
        }

        public void SetEllipticalSlab(Length a, Length b, Length height)
        {
            I.XX = 1.0 / 12.0 * mass * (3.0 * b.m * b.m + 4.0 * height.m * height.m);
            I.YY = 1.0 / 12.0 * mass * (3.0 * a.m * a.m + 4.0 * height.m * height.m);
            I.ZZ = 1.0 / 4.0 * mass * (a.m * a.m + b.m * b.m);
        }

        public void SetRectangularParallelepiped(Length a, Length b, Length c)
        {
            I.XX = 1.0 / 3.0 * mass * (b.m * b.m + c.m * c.m);
            I.YY = 1.0 / 3.0 * mass * (a.m * a.m + c.m * c.m);
            I.ZZ = 1.0 / 3.0 * mass * (a.m * a.m + b.m * b.m);
        }

        public void SetRing(Length radius)
        {
            // For the ring, ZZ is the mass times radius squared and the other two are half of
            // that, so mass 2 and radius 1 give 1, 1, 2.
            I.XX = 1.0 / 2.0 * mass * radius.m * radius.m;
            I.YY = 1.0 / 2.0 * mass * radius.m * radius.m;
            I.ZZ = mass * radius.m * radius.m;
        }

        public void SetRodAboutCenter(Length height)
        {
            // The rod has no moment about its own axis, so ZZ is 0.
            I.XX = 1.0 / 12.0 * mass * height.m * height.m;
            I.YY = 1.0 / 12.0 * mass * height.m * height.m;
            I.ZZ = 0.0;
        }

        public void SetRodAboutEnd(Length height)
        {
            I.XX = 1.0 / 3.0 * mass * height.m * height.m;
            I.YY = 1.0 / 3.0 * mass * height.m * height.m;
            I.ZZ = 0.0;
        }

        public void SetSphere(Length radius)
        {
            // All three axes get the same value, so mass 5 and radius 1 give 2 each.
            I.XX = 2.0 / 5.0 * mass * radius.m * radius.m;
            I.YY = 2.0 / 5.0 * mass * radius.m * radius.m;
            I.ZZ = 2.0 / 5.0 * mass * radius.m * radius.m;
        }

        public void SetSphericalShell(Length radius)
        {
            I.XX = 2.0 / 3.0 * mass * radius.m * radius.m;
            I.YY = 2.0 / 3.0 * mass * radius.m * radius.m;
            I.ZZ = 2.0 / 3.0 * mass * radius.m * radius.m;
        }

        public void SetTorus(Length radius, Length crossSectionRadius)
        {
            I.XX = 1.0 / 8.0 * mass * (4.0 * radius.m * radius.m + 5.0 * crossSectionRadius.m * crossSectionRadius.m);
            I.YY = 1.0 / 8.0 * mass * (4.0 * radius.m * radius.m + 5.0 * crossSectionRadius.m * crossSectionRadius.m);
            I.ZZ = mass * (radius.m * radius.m + 3.0 / 4.0 * crossSectionRadius.m * crossSectionRadius.m);
        }

        public MomentOfInertia RigidBodyMomentOfInertia
        {
            get
            {
                return I;
            }
        }


        #region Constraint
        /// <summary>
        /// A constraint is met when its delegate returns zero for the current positions and forces;
        /// Func adds its square to the objective.
        /// </summary>
        public delegate double ConstraintFunctionToBeZero(Position[] r, Force[] f);
        int cfnum = 0;
        ConstraintFunctionToBeZero[] cf;

        public void Constraint(ConstraintFunctionToBeZero[] func)
        {
            cf = func;
            // The array is kept by reference, so Func sees later changes to its elements, while
            // cfnum stays at the length it had here.
            cfnum = func.Length;
        }
        #endregion

        #region SolveEquilibrium

        Position[] rr;
        Force[] ff;

        public void SolveStaticEquilibrium(Position[] r, Force[] f)
        {
            rr = r;
            ff = f;

            // Counts the unknowns: each X, Y or Z flagged as variable on any position or force
            // adds one. Two positions with only Y variable plus one force with X and Z variable
            // give 4.
            int num = 0;
            for (int i = 0; i < r.Length; i++)
            {
                if (r[i].XVariableQ)
                {
                    num++;
                }
                if (r[i].YVariableQ)
                {
                    num++;
                }
                if (r[i].ZVariableQ)
                {
                    num++;
                }
            }

            for (int i = 0; i < f.Length; i++)
            {
                if (f[i].XVariableQ)
                {
                    num++;
                }
                if (f[i].YVariableQ)
                {
                    num++;
                }
                if (f[i].ZVariableQ)
                {
                    num++;
                }
            }

            DoubleAToDouble F = new DoubleAToDouble(Func);

            Minimization min = new Minimization(F);
            min.NumberOfVariables = num;
            // The search starts from the all-zero vector with an initial simplex size of 100.
            double[] x = new double[num];
            min.CenterOfInitialSimplex = x;
            min.SizeOfInitialSimplex = 100.0;
            // Func writes each trial into rr and ff, which are the caller's arrays, so after the
            // search they hold whatever trial Func evaluated last.
            min.Compute();
        }

        private double Func(double[] x)
        {
            // cou walks x in the order the counting loops used: positions before forces, and X
            // before Y before Z within each.
            int cou = 0;
            for (int i = 0; i < rr.Length; i++)
            {
                if (rr[i].XVariableQ)
                {
                    rr[i].X = x[cou++];
                }
                if (rr[i].YVariableQ)
                {
                    rr[i].Y = x[cou++];
                }
                if (rr[i].ZVariableQ)
                {
                    rr[i].Z = x[cou++];
                }
            }

            for (int i = 0; i < ff.Length; i++)
            {
                if (ff[i].XVariableQ)
                {
                    ff[i].X = x[cou++];
                }
                if (ff[i].YVariableQ)
                {
                    ff[i].Y = x[cou++];
                }
                if (ff[i].ZVariableQ)
                {
                    ff[i].Z = x[cou++];
                }
            }

            TotalForce tf = new TotalForce(ff);

            // Torque i pairs rr[i] with ff[i], so r needs at least as many entries as f.
            Torque[] tt = new Torque[ff.Length];
            for (int i = 0; i < ff.Length; i++)
            {
                tt[i] = new Torque(rr[i], ff[i]);
            }

            TotalTorque tt1 = new TotalTorque(tt);

            double tmp = 0.0;
            for (int i = 0; i < cfnum; i++)
            {
                // Each constraint delegate is called twice per evaluation to form its square.
                tmp += cf[i](rr, ff) * cf[i](rr, ff);
            }

            // This is zero only when total force, total torque and every constraint vanish
            // together, so the minimizer pushes all three toward zero at once.
            return tf.N * tf.N + tt1.J * tt1.J + tmp;
        }
        #endregion
    }
}
