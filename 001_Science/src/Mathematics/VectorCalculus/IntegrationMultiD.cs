/*
 * Integrates a function over a box in any number of dimensions by handing it to Vegas, an adaptive
 * Monte Carlo routine. Compute packs the lower and upper limits into one array and runs a fresh
 * Vegas from its initial state for five iterations. It then copies out the estimate, standard
 * deviation, chi-square and text log. The limits must be given, through the constructor or through
 * From and To, before Compute.
 */
namespace Science.Mathematics.VectorCalculus
{
    public class IntegrationMultiD
    {
        Function.ToLastType<double[], double> del;
        double[] input;
        double[] from;
        double[] to;
        double tgral;
        double sd;
        double chi2a;
        string result;
        ulong nc = 100000UL;
        /// <summary>
        /// Seed for the generator inside Vegas; with the same seed, function and limits, repeated
        /// Compute calls draw the same samples and return the same estimate.
        /// </summary>
        ulong idum = 17UL;

        public IntegrationMultiD() { }
        public Function.ToLastType<double[], double> Function
        {
            set { del = value; }
        }
        public IntegrationMultiD(Function.ToLastType<double[], double> f)
        {
            del = f;
        }
        public IntegrationMultiD(Function.ToLastType<double[], double> f, double[] from, double[] to)
        {
            del = f;
            this.from = from;
            this.to = to;
        }
        public void Compute()
        {
            // The dimension count comes from to.Length, so from needs at least that many entries;
            // for from = {0, 0} and to = {1, 2}, input becomes {0, 0, 1, 2}.
            input = new double[2 * to.Length];
            for (int i = 0; i < to.Length; i++)
            {
                input[i] = from[i];
                input[to.Length + i] = to[i];
            }
            Vegas vgs = new Vegas();
            vgs.Dummy = idum;
            // init = 0 starts from a uniform grid and five iterations are run. nprn = 0 logs the
            // parameters and per-iteration totals but not the grid data. Vegas sizes its
            // per-dimension arrays for at most 10 dimensions.
            vgs.vegas(input, input.Length / 2, del, 0, nc, 5, 0);
            tgral = vgs.BestEstimation;
            sd = vgs.StandardDeviation;
            chi2a = vgs.ChiSquare;
            result = vgs.Result;
        }
        public double[] From
        {
            set { from = value; }
        }
        public double[] To
        {
            set { to = value; }
        }
        public ulong NumberOfCall
        {
            set { nc = value; }
        }
        public ulong Seed
        {
            set { idum = value; }
        }
        public double BestEstimation
        {
            get { return tgral; }
        }
        public double StandardDeviation
        {
            get { return sd; }
        }
        public double ChiSQUARE
        {
            get { return chi2a; }
        }
        public string Result
        {
            get { return result; }
        }
        public override string ToString()
        {
            string res = "";
            res += BestEstimation.ToString() + " +/- " + StandardDeviation.ToString();
            res += "\r\n";
            return res;
        }
    }
}
