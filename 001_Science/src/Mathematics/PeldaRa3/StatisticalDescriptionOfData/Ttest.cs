using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //Using an equal variance t-test, 
    //Ttest distinguishes whether the means of two Distributions
    //Are the same or not at a specified level of significance.
    public class Ttest
    {
        private double t;
	    private double prob;

        public Ttest()
        {}

        public double T {get { return t;}}
        public double Probability {get {return prob;}}
        
        /// <summary>
        /// Pooled-variance Student t test; each sample needs at least two points and svar must be
        /// nonzero.
        /// </summary>
        public void ttest(double[] data1, double[] data2)
	    {
		    // call this function to compute the students' t and its significance between two
		    // Distributions.

		    Avevar s=new Avevar();
		    
		    Science.Mathematics.PeldaRa.SpecialFunctions.Betai betai=
			    new Science.Mathematics.PeldaRa.SpecialFunctions.Betai();

		    double var1,var2,svar,df,ave1,ave2;

		    int n1=data1.Length;
		    int n2=data2.Length;
		    s.avevar(data1);
		    ave1=s.Average;
		    var1=s.Variance;
		    s.avevar(data2);
		    ave2=s.Average;
		    var2=s.Variance;
		    // For example, samples of 5 and 7 give df = 10.
		    df=n1+n2-2;
		    svar=((n1-1)*var1+(n2-1)*var2)/df;
		    t=(ave1-ave2)/Math.Sqrt(svar*(1.0/n1+1.0/n2));
		    // The incomplete beta gives the two-sided significance of |t| with df degrees of
		    // freedom.
		    prob=betai.betai(0.5*df,0.5,df/(df+t*t));
	    }

    }
}
