using System;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
    class Ttest
    {
        double t, prob;
        public Ttest() { }
        public double T
        {
            get { return t; }
        }
        public double Probability
        {
            get { return prob; }
        }
        // Given arrays data1[1..n1] and data2[1..n2], this routine returns Student's 
        // t as t, and its significance as prob, small values of prob indicating that the 
        // arrays have significantly different means. The data arrays may have different 
        // numbers of points; their variances are pooled.
        public void ttest( double[] data1,ulong n1,double[] data2,ulong n2)
        {
            double var1,var2,av1,av2,df,svar;
            PeldaRa.StatisticalDescriptionOfData.Avevar aver = new Science.Mathematics.PeldaRa.StatisticalDescriptionOfData.Avevar();
            PeldaRa.SpecialFunctions.Betai beta = new Science.Mathematics.PeldaRa.SpecialFunctions.Betai();

            aver.avevar(data1, n1);
            av1=aver.Average;      //Compute average and variance of the data arrays.
            var1=aver.Variance;
            aver.avevar(data2, n2);
            av2=aver.Average;
            var2=aver.Variance;
            // Converting unsigned counts to double only after the sum; n1 + n2 below 2 wraps
            // around as ulong.
            df=n1+n2-2;               // Degrees of freedom
            // n1 - 1 wraps around when n1 is 0, because the count is unsigned.
            svar=((n1-1)*var1+(n2-1)*var2)/df;      // Pooled variance
            t=(av1-av2)/Math.Sqrt(svar*(1.0/n1+1.0/n2));
            // The two-sided significance comes from the incomplete beta function with df/2 and
            // 1/2.
            prob=beta.betai(0.5*df,0.5,df/(df+t*t));
        }
    }
}
