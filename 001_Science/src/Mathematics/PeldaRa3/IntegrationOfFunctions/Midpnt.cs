namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{
    /// <summary>
    /// Extended midpoint rule refined one level per call of next(); each call triples the number
    /// of points. The work is done by the PeldaRa midpnt routine.
    /// </summary>
    public class Midpnt
    {
        private int n;
        private double a, b;
        private Function.ToLastType<double, double> func;
        private Science.Mathematics.PeldaRa.IntegrationOfFunctions.Midpnt mid = new Science.Mathematics.PeldaRa.IntegrationOfFunctions.Midpnt();

        public Midpnt(Function.ToLastType<double, double> funcc, double aa, double bb)
        {
            func = funcc;
            a = aa;
            b = bb;
            n = 0;
        }

        public double next()
        {
            n++;
            return mid.midpnt(new Function.DoubleToDouble(func), a, b, n);
        }
    }
}
