namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //Using an F test, "ftest" tests whether the variances of two different Distributions are
    //the same at the specified level of significance or not. 

    public class Ftest
    {
        public Ftest()
        {}

        private double f;
	    private double prob;

        public double F { get { return f; } }

        public double Probability { get { return prob; } }

        /// <summary>
        /// Two-sided F test for equal variances. Each sample needs at least two points and a
        /// nonzero variance.
        /// </summary>
        public void ftest(double[] data1, double[] data2)
        {
            Avevar s = new Avevar();
            Science.Mathematics.PeldaRa.SpecialFunctions.Betai betai =
			    new Science.Mathematics.PeldaRa.SpecialFunctions.Betai();
            double var1;
		    double var2;
		    double df1;
		    double df2;
		    int n1=data1.Length;;
		    int n2=data2.Length;
		    double ave1;
		    double ave2;

		    s.avevar(data1);
            ave1 = s.Average;
            var1 = s.Variance;
		    s.avevar(data2);
            ave2 = s.Average;
            var2 = s.Variance;
            if (var1 > var2)
            {			// Make F the ratio of larger variance to smaller one.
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
            // The one-tail tail area is doubled to make it two-sided. The next line folds values
            // above 1 back into [0,1].
            prob = 2.0 * betai.betai(0.5 * df2, 0.5 * df1, df2 / (df2 + df1 * f));
            if (prob > 1.0) prob = 2.0 - prob;
        }
    }
}
