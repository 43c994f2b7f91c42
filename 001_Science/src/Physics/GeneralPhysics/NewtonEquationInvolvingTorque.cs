using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// "NewtonEquationInvolvingTorque" class - solves Newton's equations for
	/// forces and torques by finding the unknown quantities that minimize
	/// the squared residuals of the equations and the given constraints.
	/// </summary>
	public class NewtonEquationInvolvingTorque
	{
        private TotalForce[] f;
        private Mass[] m;
        private Acceleration[] a;
        private TotalTorque[] t;
        private MomentOfInertia[] mi;
        private AngularAcceleration[] al;
        private Position[] r;
        private ConstraintFunctionToBeZero[] cf;
        /// <summary>
        /// Stays 0 until Constraint is called, so without constraints only the basic equations
        /// enter the cost.
        /// </summary>
        private int numcons = 0;

        /// <summary>
        /// A constraint function which has to be zero for a solution.
        /// </summary>
        public delegate double ConstraintFunctionToBeZero(TotalForce[] f, Mass[] m, Acceleration[] a, TotalTorque[] tau, MomentOfInertia[] I, AngularAcceleration[] alpha, Position[] position);

		/// <summary>
		/// Initializes a new instance of the <see cref="NewtonEquationInvolvingTorque"/> class.
		/// </summary>
        public NewtonEquationInvolvingTorque()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewtonEquationInvolvingTorque"/> class.
        /// </summary>
        /// <param name="ff">The total forces.</param>
        /// <param name="mm">The masses.</param>
        /// <param name="aa">The accelerations.</param>
        /// <param name="tau">The total torques.</param>
        /// <param name="I">The moments of inertia.</param>
        /// <param name="alpha">The angular accelerations.</param>
        /// <param name="actOn">The positions acted on.</param>
        public NewtonEquationInvolvingTorque(TotalForce[] ff, Mass[] mm, Acceleration[] aa, TotalTorque[] tau, MomentOfInertia[] I, AngularAcceleration[] alpha, Position[] actOn)
        {
            f = ff;
            m = mm;
            a = aa;
            t = tau;
            mi = I;
            al = alpha;
            r = actOn;
        }

        /// <summary>
        /// Sets the constraint functions.
        /// </summary>
        /// <param name="func">The constraint functions.</param>
        public void Constraint(ConstraintFunctionToBeZero[] func)
        {
            // func must be non-null, because its Length is read here.
            cf = func;
            numcons = func.Length;
        }

        /// <summary>
        /// Solves the equations for the quantities marked as variables.
        /// </summary>
        public void Solve()
        {
            // count is the number of unknowns and the length of the vector the minimizer passes to
            // Func. These loops must visit quantities in the same order as Func: masses,
            // accelerations, decomposed forces, decomposed torques, inertia components, angular
            // accelerations, then positions.
            int count = 0;

            for (int i = 0; i < m.Length; i++)
                if (m[i].VariableQ) count++;

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i].XVariableQ) count++;
                if (a[i].YVariableQ) count++;
                if (a[i].ZVariableQ) count++;
            }

            // Forces are counted per decomposed part, not per total force, so a total force with
            // two parts can add up to six unknowns.
            for (int i = 0; i < f.Length; i++)
                for (int j = 0; j < f[i].NumberOfDecomposedForces; j++)
                {
                    if (f[i].DecomposedForce[j].XVariableQ) count++;
                    if (f[i].DecomposedForce[j].YVariableQ) count++;
                    if (f[i].DecomposedForce[j].ZVariableQ) count++;
                }

            for (int i = 0; i < t.Length; i++)
                for (int j = 0; j < t[i].NumberOfDecomposedTorques; j++)
                {
                    if (t[i].DecomposedTorque[j].XVariableQ) count++;
                    if (t[i].DecomposedTorque[j].YVariableQ) count++;
                    if (t[i].DecomposedTorque[j].ZVariableQ) count++;
                }

            // Each of the nine inertia tensor entries is a separate unknown, and off-diagonal
            // pairs such as XY and YX are counted independently.
            for (int i = 0; i < mi.Length; i++)
            {
                if (mi[i].XXVariableQ) count++;
                if (mi[i].XYVariableQ) count++;
                if (mi[i].XZVariableQ) count++;
                if (mi[i].YXVariableQ) count++;
                if (mi[i].YYVariableQ) count++;
                if (mi[i].YZVariableQ) count++;
                if (mi[i].ZXVariableQ) count++;
                if (mi[i].ZYVariableQ) count++;
                if (mi[i].ZZVariableQ) count++;
            }

            for (int i = 0; i < al.Length; i++)
            {
                if (al[i].XVariableQ) count++;
                if (al[i].YVariableQ) count++;
                if (al[i].ZVariableQ) count++;
            }

            for (int i = 0; i < r.Length; i++)
            {
                if (r[i].XVariableQ) count++;
                if (r[i].YVariableQ) count++;
                if (r[i].ZVariableQ) count++;
            }

            Science.Mathematics.Function.DoubleAToDouble func = new Science.Mathematics.Function.DoubleAToDouble(Func);
            Science.Mathematics.Calculus.Minimization minimization = new Science.Mathematics.Calculus.Minimization(func);
            minimization.NumberOfVariables = count;
            // A new double array is all zeros, so the initial simplex is centered at the origin.
            // For example, two unknowns give the center (0, 0) with a simplex size of 1000.
            double[] center = new double[count];
            minimization.CenterOfInitialSimplex = center;
            minimization.SizeOfInitialSimplex = 1000.0;
            minimization.Compute();
        }

        private double Func(double[] x)
        {
            // k walks through x, and each flagged component consumes one entry. After the last
            // loop, k equals the count computed in Solve, provided no VariableQ flag changed in
            // between.
            int k = 0;

            for (int i = 0; i < m.Length; i++)
                if (m[i].VariableQ) m[i].kg = x[k++];

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i].XVariableQ) a[i].X = x[k++];
                if (a[i].YVariableQ) a[i].Y = x[k++];
                if (a[i].ZVariableQ) a[i].Z = x[k++];
            }

            for (int i = 0; i < f.Length; i++)
                for (int j = 0; j < f[i].NumberOfDecomposedForces; j++)
                {
                    if (f[i].DecomposedForce[j].XVariableQ) f[i].DecomposedForce[j].X = x[k++];
                    if (f[i].DecomposedForce[j].YVariableQ) f[i].DecomposedForce[j].Y = x[k++];
                    if (f[i].DecomposedForce[j].ZVariableQ) f[i].DecomposedForce[j].Z = x[k++];
                }

            for (int i = 0; i < t.Length; i++)
                for (int j = 0; j < t[i].NumberOfDecomposedTorques; j++)
                {
                    if (t[i].DecomposedTorque[j].XVariableQ) t[i].DecomposedTorque[j].X = x[k++];
                    if (t[i].DecomposedTorque[j].YVariableQ) t[i].DecomposedTorque[j].Y = x[k++];
                    if (t[i].DecomposedTorque[j].ZVariableQ) t[i].DecomposedTorque[j].Z = x[k++];
                }

            for (int i = 0; i < mi.Length; i++)
            {
                if (mi[i].XXVariableQ) mi[i].XX = x[k++];
                if (mi[i].XYVariableQ) mi[i].XY = x[k++];
                if (mi[i].XZVariableQ) mi[i].XZ = x[k++];
                if (mi[i].YXVariableQ) mi[i].YX = x[k++];
                if (mi[i].YYVariableQ) mi[i].YY = x[k++];
                if (mi[i].YZVariableQ) mi[i].YZ = x[k++];
                if (mi[i].ZXVariableQ) mi[i].ZX = x[k++];
                if (mi[i].ZYVariableQ) mi[i].ZY = x[k++];
                if (mi[i].ZZVariableQ) mi[i].ZZ = x[k++];
            }

            for (int i = 0; i < al.Length; i++)
            {
                if (al[i].XVariableQ) al[i].X = x[k++];
                if (al[i].YVariableQ) al[i].Y = x[k++];
                if (al[i].ZVariableQ) al[i].Z = x[k++];
            }

            for (int i = 0; i < r.Length; i++)
            {
                if (r[i].XVariableQ) r[i].X = x[k++];
                if (r[i].YVariableQ) r[i].Y = x[k++];
                if (r[i].ZVariableQ) r[i].Z = x[k++];
            }

            double sum = 0.0;
            for (int i = 0; i < numcons; i++)
            {
                // Each constraint receives the same arrays after the trial values have been
                // written, so it sees the current guess rather than the starting values.
                double value = cf[i](f, m, a, t, mi, al, r);
                sum += value * value;
            }
            // Every term is a square, so the cost is never negative. It reaches zero only when
            // every equation and every constraint is satisfied exactly.
            return BasicConstraint() + sum;
        }

        private double BasicConstraint()
        {
            double sum = 0.0;

            // F = m a
            for (int i = 0; i < f.Length; i++)
            {
                // f, m and a are paired by index, so m and a must be at least as long as f. For
                // example, f.X = 10, m = 2 and a.X = 4 give dx = 2, which adds 4 to the sum.
                double dx = f[i].X - m[i].kg * a[i].X;
                double dy = f[i].Y - m[i].kg * a[i].Y;
                double dz = f[i].Z - m[i].kg * a[i].Z;
                sum += dx * dx + dy * dy + dz * dz;
            }

            // tau = I alpha
            for (int i = 0; i < t.Length; i++)
            {
                // Each torque component is compared with one row of the inertia tensor dotted with
                // the angular acceleration. t, mi and al are paired by index, so mi and al must be
                // at least as long as t.
                double dx = t[i].X - mi[i].XX * al[i].X - mi[i].XY * al[i].Y - mi[i].XZ * al[i].Z;
                double dy = t[i].Y - mi[i].YX * al[i].X - mi[i].YY * al[i].Y - mi[i].YZ * al[i].Z;
                double dz = t[i].Z - mi[i].ZX * al[i].X - mi[i].ZY * al[i].Y - mi[i].ZZ * al[i].Z;
                sum += dx * dx + dy * dy + dz * dz;
            }
            return sum;
        }
	}
} // End of namespace Science.Physics.GeneralPhysics
