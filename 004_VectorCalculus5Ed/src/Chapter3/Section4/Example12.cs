/*
 * Seeks a critical point of xyz on the unit sphere from (-1, 1, 1) with λ = 0.4. It appends the
 * point, λ and f there, then builds a bordered Hessian from that point and λ and appends each of
 * its determinants on its own line.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section4
{
    public class Example12
    {
        private string result;

        public Example12() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Science.Mathematics.Function.ToLastType<double[], double> sunc = new Function.ToLastType<double[], double>(func);
            Science.Mathematics.Function.ToLastType<double[], double> GSunc = new Function.ToLastType<double[], double>(gf);
            double[] startPoint = { -1, 1, 1 };
            double lambda = 0.4;
            Science.Mathematics.VectorCalculus.LagrangeMultiplierMethod criticalPoint = new LagrangeMultiplierMethod(sunc, GSunc, startPoint, lambda);
            // Compute runs before CriticalPoint and Lambda are read, and both then feed
            // HessianBordered.
            criticalPoint.Compute();
            result += criticalPoint.CriticalPoint[0] + "\r\n";
            result += criticalPoint.CriticalPoint[1] + "\r\n";
            result += criticalPoint.CriticalPoint[2] + "\r\n";
            result += criticalPoint.Lambda + "\r\n";
            // If the solver lands at (-1/√3, 1/√3, 1/√3), f there is -1/(3√3) ≈ -0.192 and, under
            // ∇f = λ∇g, λ = -√3/6 ≈ -0.289.
            result += func(criticalPoint.CriticalPoint) + "\r\n";
            Science.Mathematics.VectorCalculus.HessianBordered determ = new HessianBordered(sunc, GSunc, criticalPoint.CriticalPoint, criticalPoint.Lambda);
            determ.FindDeterminants();
            foreach (double det in determ.Determinants)
                result += det + "\r\n";
        }

        private double func(double[] x)
        {
            return x[0] * x[1] * x[2];
        }
        private double gf(double[] x)
        {
            // Zero exactly on the unit sphere.
            return x[0] * x[0] + x[1] * x[1] + x[2] * x[2] - 1;
        }
    }
}
