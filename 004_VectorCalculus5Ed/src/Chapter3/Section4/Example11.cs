/*
 * Solves for a constrained critical point of f(x,y) = (x−y)² on the circle g(x,y) = x²+y²−1 = 0,
 * starting from (1,−1) with λ = 0.4. It then builds the bordered Hessian at the found point and
 * multiplier and prints the point, λ, f, the nine matrix entries and the determinants. The
 * CriticalPoint and Lambda read from the solver feed HessianBordered directly, so solution.Compute
 * must run before that constructor.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section4
{
    public class Example11
    {
        private string result;


        public Example11()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double> f = func;
            ToLastType<double[], double> g = gf;

            // The starting guess need not satisfy the constraint: g(1,−1) = 1+1−1 = 1.
            double[] x0 = { 1.0, -1.0 };
            double lambda0 = 0.4;

            LagrangeMultiplierMethod solution = new LagrangeMultiplierMethod(f, g, x0, lambda0);

            solution.Compute();

            result = result + solution.CriticalPoint[0] + "\r\n";
            result = result + solution.CriticalPoint[1] + "\r\n";
            result = result + solution.Lambda + "\r\n";
            // On the circle (x−y)² = 1 − 2xy, so a true critical point gives f = 0 where x = y or
            // f = 2 where x = −y.
            result = result + func(solution.CriticalPoint) + "\r\n";

            HessianBordered hessianbordered = new HessianBordered(f, g, solution.CriticalPoint, solution.Lambda);
            hessianbordered.FindDeterminants();

            result = result + hessianbordered.Matrix[0, 0] + "\r\n";
            result = result + hessianbordered.Matrix[0, 1] + "\r\n";
            result = result + hessianbordered.Matrix[0, 2] + "\r\n";

            result = result + hessianbordered.Matrix[1, 0] + "\r\n";
            result = result + hessianbordered.Matrix[1, 1] + "\r\n";
            result = result + hessianbordered.Matrix[1, 2] + "\r\n";

            result = result + hessianbordered.Matrix[2, 0] + "\r\n";
            result = result + hessianbordered.Matrix[2, 1] + "\r\n";
            result = result + hessianbordered.Matrix[2, 2] + "\r\n";

            // Each determinant goes on its own line, in the order the collection yields them.
            foreach (double det in hessianbordered.Determinants)
                result = result + det + "\r\n";
        }

        private double func(double[] x)
        {
            double f = (x[0] - x[1]) * (x[0] - x[1]);

            return f;
        }


        private double gf(double[] x)
        {
            double g = x[0] * x[0] + x[1] * x[1] - 1.0;

            return g;
        }
    }
}
