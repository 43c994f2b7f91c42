using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //"chsone" is given a set of bins containing numbers of events observed,
    //and their associated errors, and an array of 
    //expected numbers of events, to test whether the model that predicted the
    //expected numbers is rejected.
    public class Chsone
    {
        public Chsone ()
        {}

        private double df;
	    private double chsq;
	    private double prob;

        public double Df { get { return df; } }

        public double ChiSquare { get { return chsq; } }

        public double Probability { get { return prob; } }

        /// <summary>
        /// By default one constraint is used, as when the model was normalised to the observed
        /// total.
        /// </summary>
        public void chsone(double[] bins, double[] ebins)
        {
            chsone(bins,ebins,1);
        }

        /// <summary>
        /// knstrn is the number of constraints, so df = bins minus constraints.
        /// </summary>
        public void chsone(double[] bins, double[] ebins, int knstrn) 
        {
            int j;
            int nbins = bins.Length;
		    Science.Mathematics.PeldaRa.SpecialFunctions.Gammq gam =
			    new Science.Mathematics.PeldaRa.SpecialFunctions.Gammq();
		
            df=nbins-knstrn;
            chsq=0.0;
		    for (j=0;j<nbins;j++)
		    {
			    // A message box is shown here, and the method then stops with NaN results instead
			    // of dividing by this ebins value.
			    if (ebins[j] <= 0.0)		/* Expected number of events must be positive. */
                {
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Bad expected number in chsone",
                        "Invalid method",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                }
                chsq = double.NaN;
                prob = double.NaN;
                return;
        }

			    double temp=bins[j]-ebins[j];
			    chsq += temp*temp/ebins[j];
		    }
		    // gammq(df/2, chsq/2) is the chi-square tail probability; small values reject the
		    // model.
		    prob=gam.gammq(0.5*df,0.5*chsq);
	    }
    }
}
