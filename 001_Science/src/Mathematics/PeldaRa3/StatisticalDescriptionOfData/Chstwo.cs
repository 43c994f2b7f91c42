namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //Given a set of bins containing numbers of events
    //observed in two experiments, chstwo tests whether the two sets may have
    //been drawn from the same distribution. 
    public class Chstwo
    {
        public Chstwo()
        {}

        private double df;
	    private double chsq;
	    private double prob;

        public double Df { get { return df; } }

        public double ChiSquare { get { return chsq; } }

        public double Probability { get { return prob; } }
	
        public void chstwo(double[] bins1, double[] bins2)
        {
            chstwo(bins1, bins2, 1);
        }


        /// <summary>
        /// Compares two binned samples of equal total; bins2 must be at least as long as bins1.
        /// </summary>
        public void chstwo(double[] bins1, double[] bins2, int knstrn)
        {
            int j;
            int nbins = bins1.Length;
		Science.Mathematics.PeldaRa.SpecialFunctions.Gammq gam=
			new Science.Mathematics.PeldaRa.SpecialFunctions.Gammq();
	        df=nbins-knstrn;
	        chsq=0.0;
	        for (j=0;j<nbins;j++)
		        if (bins1[j] == 0.0 && bins2[j] == 0.0)
			        df--;	                    // No data means one less degree of freedom.
		        else
		        {
			        double temp=bins1[j]-bins2[j];
			        chsq += temp*temp/(bins1[j]+bins2[j]);	//Add in the chi-square contribution of each bin.
		        }
		        prob=gam.gammq(0.5*df,0.5*chsq);
	        }

    }
}
