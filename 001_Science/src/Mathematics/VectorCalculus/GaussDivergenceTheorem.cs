namespace Science.Mathematics.VectorCalculus
{
    /// <summary>
    /// Both sides of Gauss' divergence theorem: the integral of div F over the volume (left) and
    /// the flux of F through its boundary surface (right), which must be oriented outward.
    /// </summary>
    public class GaussDivergenceTheorem
    {
        private Function.ToLastType<double[], double[]> vf;
        private Volume v;
        private Surface s;
        private double ltgral, lsd, tgral, sd;
        private ulong nc = 100000;

        public GaussDivergenceTheorem(Volume volume, Function.ToLastType<double[], double[]> F, Surface boundary)
        {
            v = volume;
            vf = F;
            s = boundary;
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> div = new Function.ToLastType<double[], double>(divF);
            IntegrationMultiD vtgrl = new IntegrationMultiD(div, v.From, v.To);
            vtgrl.NumberOfCall = nc;
            vtgrl.Compute();
            ltgral = vtgrl.BestEstimation;
            lsd = vtgrl.StandardDeviation;

            SurfaceIntegral stgrl = new SurfaceIntegral(vf, s);
            stgrl.NumberOfCall = nc;
            stgrl.Compute();
            tgral = stgrl.BestEstimation;
            sd = stgrl.StandardDeviation;
        }

        // div F inside the volume, 0 outside it.
        private double divF(double[] x)
        {
            if (!v.IsInVolumeQ(x)) return 0.0;
            Divergence d = new Divergence(vf, x);
            d.Compute();
            return d.Result;
        }

        public ulong NumberOfCall
        {
            set { nc = value; }
        }

        public double LeftHandSideBestEstimation
        {
            get { return ltgral; }
        }

        public double LeftHandSideStandardDeviation
        {
            get { return lsd; }
        }

        public double RightHandSideBestEstimation
        {
            get { return tgral; }
        }

        public double RightHandSideStandardDeviation
        {
            get { return sd; }
        }
    }
}
