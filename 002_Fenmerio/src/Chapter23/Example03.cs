using System;
using Science.Physics.GeneralPhysics;
using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;
using Vector = Science.Physics.GeneralPhysics.Vector;

namespace Fenmerio.Chapter23
{
    /// <summary>
    /// Compute the electric field at a point located at the (-x, -z)-plane. 
    /// </summary>
    public class Example03
    {
        /// <summary>
        /// Result.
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
            // Minimizes func over two variables. Only x[0] moves the test point, and x[1] enters
            // only as a penalty term.
            DoubleAToDouble func = new DoubleAToDouble(this.func);
            Minimization min = new Minimization(func);
            min.NumberOfVariables = 2;
            // The start point is x[0] = 0.1 and x[1] = 2. The array length must match
            // NumberOfVariables.
            min.CenterOfInitialSimplex = new double[]{0.1, 2};
            min.SizeOfInitialSimplex = 0.5;
            min.Compute();
            // Only the x coordinate of the minimum is reported, followed by the minimum value.
            result += System.Convert.ToString(min.MinimumAT[0]) + "\r\n";
            result += System.Convert.ToString(min.MinimumValue) + "\r\n";
        }

        double func(double[] x)
        {
            ElectricCharge Q1 = new ElectricCharge();
            Q1.C = +15e-6; // 15 micro-coulomb
            ElectricCharge Q2 = new ElectricCharge();
            Q2.C = +6e-6; // 6 micro-coulomb
            ElectricCharge Q3 = new ElectricCharge();
            Q3.C = +1.0; // 1 coulomb
            Position r13 = new Position();
            r13.X = +2;
            // r23 keeps its default position.
            Position r23 = new Position();
            Position r3p = new Position();
            // The test point varies along x only, and its Y and Z keep their defaults.
            r3p.X = x[0];
            // electric field at point p due to Q1 = 15 micro-coulomb
            ElectricForce F31 = new ElectricForce(Q1, r13, Q3, r3p);
            // electric field at point p due to Q2 = 6 micro-coulomb
            ElectricForce F32 = new ElectricForce(Q2, r23, Q3, r3p);
            Vector F = F31 + F32;
            // x[1] * x[1] is zero only at x[1] = 0, so a minimum has x[1] near 0 and the value
            // there is the field norm alone.
            return F.Norm + x[1] * x[1];
        }
    }
}
