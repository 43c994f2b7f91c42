/*
 * Evaluates both sides of Green's theorem for functions P and Q over a Path boundary and a Surface
 * domain. Compute first takes the line integral of the field (P, Q, 0) along the boundary, then
 * the surface integral of dQ/dx - dP/dy over the domain, which also yields a standard deviation
 * and a chi-square. With the parameterless constructor, all four setters must be used before
 * Compute. NumberOfCall must also be set before Compute to change the surface integral.
 */
namespace Science.Mathematics.VectorCalculus
{
    public class GreenTheorem
    {
        Function.ToLastType<double[], double> ff;
        Function.ToLastType<double[], double> sf;
        Path c;
        Surface s;
        double ltgral;
        double tgral;
        double sd;
        double chi2;

        /// <summary>
        /// Sample count handed to SurfaceIntegralScalar; defaults to 100000.
        /// </summary>
        ulong nc=100000L;
        public GreenTheorem() { }
        public GreenTheorem(Path C,Function.ToLastType<double[],double> P, Function.ToLastType<double[],double> Q,Surface D)
        {
            c = C;
            ff = P;
            sf = Q;
            s = D;
        }

        public Function.ToLastType<double[], double> FirstFunction
        {
            set { ff = value; }
        }
        public Function.ToLastType<double[], double> SecondFunction
        {
            set { sf = value; }
        }
        public Path Boundary
        {
            set { c = value; }
        }
        public Surface Domain
        {
            set { s = value; }
        }

        public void Compute()
        {
            Function.ToLastType<double[],double[]> Q = new Function.ToLastType<double[],double[]>(this.vPQ);
            LineIntegral lineP = new LineIntegral(Q, c);
            lineP.Compute();
            ltgral = lineP.Result;


            Function.ToLastType<double[],double> Gg = new Function.ToLastType<double[],double>(this.sPQ);
            SurfaceIntegralScalar surfP = new SurfaceIntegralScalar(Gg, s);
            surfP.NumberOfCall = nc;
            surfP.Compute();
            tgral = surfP.BestEstimation;
            sd = surfP.StandardDeviation;
            chi2 = surfP.ChiSQUARE;
        }

        double[] vPQ(double[] x)
        {
            // The third component is zero, so the planar field reaches LineIntegral as a
            // three-component vector.
            double[] A = new double[3];
            A[0] = ff(x);
            A[1] = sf(x);
            A[2] = 0.0;
            return A;
        }
        double sPQ(double[] x)         // To compute an integral which is equal to a boundary integral for vector field
        {
            // Takes the derivative of Q with respect to coordinate 0 minus the derivative of P
            // with respect to coordinate 1; both are recomputed for every sample point x.
            PartialDerivative prtlQ = new PartialDerivative(sf, x);
            prtlQ.WithRespectTo = 0;
            prtlQ.Compute();
            double res = prtlQ.Result;

            PartialDerivative prtlP = new PartialDerivative(ff, x);
            prtlP.WithRespectTo = 1;
            prtlP.Compute();
            res -= prtlP.Result;

            return res;
        }
        public double LeftHandSideBestEstimation
        {
            get { return ltgral; }
        }
        public double RightHandSideBestEstimation
        {
            get { return tgral; }
        }
        public double RightHandSideStandardDeviation
        { 
            get { return sd; }
        }
        public double RightHandSideChiSQUARE
        { 
            get { return chi2; }
        }
        public ulong NumberOfCall
        {
            set { nc = value; }
        }
        public override string ToString()
        {

            // Formats the left side, "  =  ", the right side, " +/- " and the standard deviation,
            // then a CR-LF; the chi-square is not included.
            string res = "";
            res += LeftHandSideBestEstimation.ToString() + "  =  ";
            res += RightHandSideBestEstimation.ToString() + " +/- " + RightHandSideStandardDeviation.ToString();
            res += "\r\n";
            return res;
        }
    }
}
