/*
 * Finds the critical point of x² + y² on the line y - x - 1 = 0 with LagrangeMultiplierMethod,
 * handing it the start point (-0.6, 0.2) and λ = 0.3, and appends x, y and λ.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section4
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Science.Mathematics.Function.ToLastType<double[], double> sunc = new Function.ToLastType<double[], double>(func);
            Science.Mathematics.Function.ToLastType<double[], double> GSunc = new Function.ToLastType<double[], double>(gf);
            double[] startPoint = { -0.6, 0.2 };
            double lambda = 0.3;
            // Under ∇f = λ∇g, the equations 2x = -λ, 2y = λ and y = x + 1 give (-0.5, 0.5) with λ
            // = 1.
            Science.Mathematics.VectorCalculus.LagrangeMultiplierMethod criticalPoint = new LagrangeMultiplierMethod(sunc, GSunc, startPoint, lambda);
            criticalPoint.Compute();
            result += criticalPoint.CriticalPoint[0] + "\r\n";
            result += criticalPoint.CriticalPoint[1] + "\r\n";
            result += criticalPoint.Lambda + "\r\n";
        }

        private double func(double[] x)
        {
            return x[0] * x[0] + x[1] * x[1];
        }
        private double gf(double[] x)
        {
            // The constraint is given as a function that is zero exactly on the line.
            return x[1] - x[0] - 1.0;
        }
    }
}
