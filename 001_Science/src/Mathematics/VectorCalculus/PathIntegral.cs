namespace Science.Mathematics.VectorCalculus
{
    /// <summary>
    /// Path integral of a scalar function f along a path c: the integral of f(c(t)) |c'(t)| dt
    /// over the parameter interval.
    /// </summary>
    public class PathIntegral
    {
        Function.ToLastType<double[], double> f;
        Path c;
        double res;

        public PathIntegral(Function.ToLastType<double[], double> function, Path path)
        {
            f = function;
            c = path;
        }

        public void Compute()
        {
            Calculus.IntegrationUsingMidpoint midIntgr = new Calculus.IntegrationUsingMidpoint(new Function.DoubleToDouble(ff), c.ParameterFrom, c.ParameterTo);
            midIntgr.Compute();
            res = midIntgr.Result;
        }

        double ff(double t)
        {
            Velocity v = new Velocity(c, t);
            v.Compute();
            return f(c.Map(t)) * v.Speed;
        }

        public double Result
        {
            get { return res; }
        }
    }
}
