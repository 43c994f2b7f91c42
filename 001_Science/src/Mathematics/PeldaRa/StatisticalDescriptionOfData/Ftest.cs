/*
 * Runs an F-test on whether two samples have different variances. Avevar supplies each sample's
 * variance; the larger goes on top. Betai gives the two-tailed significance, which is stored with
 * F for the F and Probability properties.
 */
using Science.Mathematics.PeldaRa.StatisticalDescriptionOfData;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
    class Ftest
    {
        private double f;
        private double prob;

        public Ftest()
        {

        }

        public double F
        {
            get
            {
                return f;
            }
        }

        public double Probability
        {
            get
            {
                return prob;
            }
        }

        public void ftest(double[] data1, ulong n1, double[] data2, ulong n2)
        {
            Avevar objAvevar = new Avevar();
            Betai objBetai = new Betai();

            objAvevar.avevar(data1, n1);
            double ave1 = objAvevar.Average;
            double var1 = objAvevar.Variance;

            objAvevar.avevar(data2, n2);
            double ave2 = objAvevar.Average;
            double var2 = objAvevar.Variance;

            ulong df1, df2;
            // With the larger variance on top, F is at least 1, and the degrees of freedom follow
            // their samples. Equal variances take the else branch with F = 1.
            if (var1 > var2)
            {
                f = var1 / var2;
                df1 = n1 - 1;
                df2 = n2 - 1;
            }
            else
            {
                f = var2 / var1;
                df1 = n2 - 1;
                df2 = n1 - 1;
            }
            // For var1 = 4, var2 = 2, n1 = 11 and n2 = 21: F = 2, df1 = 10 and df2 = 20. The call
            // is betai(10, 5, 20/(20+20) = 0.5), and the result is doubled for two tails.
            prob = 2.0 * objBetai.betai(0.5 * df2, 0.5 * df1, df2 / (df2 + df1 * f));
            // A doubled tail above 1 is folded back into range.
            if (prob > 1.0)
                prob = 2.0 - prob;
        }
    }
}
