/*
 * Turns an n-dimensional function into a function of one step length x along the line p + x*xi.
 * Evaluate returns its value, and df returns its directional derivative, the dot product of the
 * gradient from Funcd with xi. p and xi are held by reference, and the scratch array xt is reused
 * on every call.
 */
namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
    public class Df1dim
    {
        private double[] p;
        private double[] xi;
        private int n;
        Function.ToLastType<double[], double> funcd;
        private double[] xt;
        private double[] dft;

        public Df1dim(double[] pp, double[] xii, Function.ToLastType<double[], double> funcdd)
        {
            p = pp;
            xi = xii;
            n = pp.Length;
            funcd = funcdd;
            xt = new double[n];
            dft = new double[n];
        }
        /// <summary>
        /// Evaluates function along a certain direction.
        /// </summary>
        public double Evaluate(double x)
        {
            for (int j = 0; j < n; j++) xt[j] = p[j] + x * xi[j];
            return funcd.Invoke(xt);
        }

        public double df(double x)
        {
            double df1 = 0;
            int j;
            
            for (j = 0; j < n; j++) xt[j] = p[j] + x * xi[j];
            Funcd funcd1 = new Funcd(funcd);
            dft = funcd1.df(xt);
            for (j = 0; j < n; j++) df1 += dft[j] * xi[j];
            return df1;
        }

    }
}
