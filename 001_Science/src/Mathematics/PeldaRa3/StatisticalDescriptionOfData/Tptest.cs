using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //Tptest distinguishes whether the means of two
    //paired arrays of numbers are the same or not. The arrays must have the same num of
    //points. 

    public class Tptest
    {
        //Given the paired arrays data1[0...n-1] and data2[0...n-1], Tptest returns
		//Student's t as t, and its significance as prob, small values of prob indicating that
		//the arrays have significantly different means.

        public Tptest()
        {}

        private double t;
	    private double prob;

        public double T { get { return t; } }

        public double Probability { get { return prob; } }

        /// <summary>
        /// Paired t test; data2 must be at least as long as data1, since index j runs over n =
        /// data1.Length.
        /// </summary>
        public void tptest(double[] data1, double[] data2)
        {
            double df;
            int n=data1.Length;
		    Avevar s=new Avevar();
            Science.Mathematics.PeldaRa.SpecialFunctions.Betai betai =
			    new Science.Mathematics.PeldaRa.SpecialFunctions.Betai();
            double cov=0.0;
            double ave1;
            double var1;
            double ave2;
            double var2;

            s.avevar(data1);
            ave1 = s.Average;
            var1 = s.Variance;
		    s.avevar(data2);
            ave2 = s.Average;
            var2 = s.Variance;
            for (int j = 0; j < n; j++) cov += (data1[j] - ave1) * (data2[j] - ave2);
            // Assigns df = n-1 and divides cov by it in one statement, so cov becomes the sample
            // covariance.
            cov /= df = n - 1;
            // The variance of the pairwise differences, divided by n, gives the standard error of
            // the mean difference.
            double sd = Math.Sqrt((var1 + var2 - 2.0 * cov) / n);
            t = (ave1 - ave2) / sd;
            prob = betai.betai(0.5 * df, 0.5, df / (df + t * t));	
        }
    }
}
