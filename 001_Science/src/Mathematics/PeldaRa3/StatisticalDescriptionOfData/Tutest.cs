using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //Using Student's t test, Tutest distinguishes whether the mean of 
    //one array of numbers is the same as the mean of another array of numbers, assuming
    //that the two arrays have different true variances.
    public class Tutest
    {
        //Given the arrays data1[0...n1-1] and data2[0...n2-1], Tutest returns
		//Student's t as t, and its significance as prob, small values of prob indicating that
		//the arrays have significantly different means. 

        public Tutest()
        {}

        private double t;
        public double T {get { return t;}}

        private double prob;
        public double Probability {get { return prob;}}

        /// <summary>
        /// Welch's t test. It needs n1, n2 &gt; 1, and not both variances can be zero.
        /// </summary>
        public void tutest(double[] data1, double[] data2)
        {
            // Calculates the unequal-variances t test for the difference between
		    // the means of two arrays of data
            int n1 = data1.Length;
            int n2 = data2.Length;
		    Avevar s=new Avevar();
            double var1;
            double var2;
            double df;

            Science.Mathematics.PeldaRa.SpecialFunctions.Betai betai=
			    new Science.Mathematics.PeldaRa.SpecialFunctions.Betai();

            s.avevar(data1);
		    double ave1=s.Average;
		    var1=s.Variance;
		    s.avevar(data2);
		    double ave2=s.Average;
		    var2=s.Variance;
		    t=(ave1-ave2)/Math.Sqrt(var1/n1+var2/n2);
		    // Welch-Satterthwaite degrees of freedom; the result is usually not an integer, which
		    // betai accepts.
		    df=Function.SQR(var1/n1+var2/n2)/(Function.SQR(var1/n1)/(n1-1)+Function.SQR(var2/n2)/(n2-1));
		    prob=betai.betai(0.5*df,0.5,df/(df+Function.SQR(t)));
        }

    }
}
