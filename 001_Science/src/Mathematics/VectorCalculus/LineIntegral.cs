/*
 * Computes the line integral of a vector field along a Path by midpoint integration over the
 * path's parameter range. At each parameter t, ff builds the path's velocity and the point given
 * by the path's Map, evaluates the field there, and multiplies the two vectors to get the scalar
 * integrand.
 */
namespace Science.Mathematics.VectorCalculus
{
    public class LineIntegral
    {
        Path c;
        double res;
        VectorField F;
        public LineIntegral(Function.ToLastType<double[], double[]> function, Path path)
        {
            // A bare function is wrapped in a VectorField, so both constructors leave F ready for
            // FindComponents.
            VectorField F = new VectorField(function);
            this.F = F;
            c = path;
        }
        public LineIntegral(VectorField vectorField, Path path)
        {
            F = vectorField;
            c = path;
        }
        public void Compute()
        {
            Function.DoubleToDouble ff = new Function.DoubleToDouble(this.ff);
            Calculus.IntegrationUsingMidpoint midIntgr = new Calculus.IntegrationUsingMidpoint(ff, c.ParameterFrom, c.ParameterTo);
            midIntgr.Compute();
            res = midIntgr.Result;
        }
        double ff(double t)
        {
            Velocity v = new Velocity(c,t);
            v.Compute();
            Point r = new Point(v.Dimension);
            // Only the first v.Dimension components of the mapped point are copied, so the map
            // must return at least that many.
            for (int i = 0; i < v.Dimension; i++) r[i] = c.Map.Invoke(t)[i];
            F.FindComponents(r);
            // Both objects are viewed as Vector so that the Vector * operator yields the integrand
            // value.
            Vector velocity = v;
            Vector field = F;
            return velocity * field;
        }
        public double Result
        {
            get { return res; }
        }
    }
}
