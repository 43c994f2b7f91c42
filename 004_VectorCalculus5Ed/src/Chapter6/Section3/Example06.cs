/*
 * Numerically integrates, over the box [−a,a]²×[0,a²], an integrand equal to x²+y² between the
 * plane z = 0, the paraboloid z = x²+y² and the cylinder of radius a, and zero elsewhere. It
 * prints one estimate with default settings, another with NumberOfCall = 1,000,000, and then the
 * exact value.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter6.Section3
{
    public class Example06
    {
        private string result;

        /// <summary>
        /// The radius a; the box height a² = 2.25 reaches the paraboloid at the cylinder rim.
        /// </summary>
        private double aSphere = 1.5;

        public Example06()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {

            ToLastType<double[], double> function = func;

            double[] a = { -aSphere, -aSphere, 0.0 };
            double[] b = { aSphere, aSphere, aSphere * aSphere };

            IntegrationMultiD integration = new IntegrationMultiD(function, a, b);

            integration.Compute();

            result = result + integration.BestEstimation + "\r\n";

            // The second Compute runs after only this setting changes, so the two printed
            // estimates differ by it alone.
            integration.NumberOfCall = 1000000;

            integration.Compute();

            result = result + integration.BestEstimation + "\r\n";

            // Exact result

            double exact = 2.0 * Math.PI * Math.Pow(aSphere, 6.0) / 6.0;

            // 2π·a⁶/6 is ∫₀^{2π}∫₀^a r²·r²·r dr dθ (integrand r², height r², area element r dr
            // dθ); with a = 1.5 it is ≈ 11.928.
            result = result + exact + "\r\n";
        }

        private double func(double[] x)
        {
            // Points above the paraboloid or outside radius a contribute zero; points on either
            // boundary keep x²+y².
            if (x[0] * x[0] + x[1] * x[1] < x[2]) return 0.0;
            else if (x[0] * x[0] + x[1] * x[1] > aSphere * aSphere) return 0.0;
            else return x[0] * x[0] + x[1] * x[1];
        }
    }
}
