using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	/// <summary>
	/// Summary description for Chstwo.L.160.
	/// </summary>
	class Chstwo
	{
		double df;
		double chsq;
		double prob;

		public Chstwo()
		{
		}
		/// <summary>
		/// degree of freedom
		/// </summary>
		public double Df
		{
			get{ return df; }
		}
		/// <summary>
		/// chi-square
		/// </summary>
		public double ChiSquare
		{
			get{ return chsq; }
		}
		/// <summary>
		/// probability
		/// </summary>
		public double Probability
		{
			get{ return prob; }
		}
		/// <summary>
		/// given the arrays bins1 and bins2, each containing the number of events in each of nbins bins,
		/// and also given knstrn, the number of constraints (normally one)
		/// </summary>
		public void chstwo(double[] bins1, double[] bins2, int nbins, int knstrn)
		{
			Gammq gammq = new Gammq();
			//given the arrays bins1 and bins2, each of length nbins, containing two sets of binned data, and given knstrn,
			//the number of constraints (normally 1), this routine return the chi-square chsq, the number of degrees of
			//freedom df, and the probability, prob, that the chi-square should be this large or larger just by chance.
			int j;

			// Starts from nbins minus constraints and then loses one per bin that is empty in both
			// sets.
			df = nbins - knstrn;
			chsq = 0.0;
			for (j = 0; j < nbins; j++) 
			{ 	
				// Skipping these bins also keeps the denominator below away from zero.
				if (bins1[j] == 0.0 && bins2[j] == 0.0) df -= 1.0;
				else 
				{
					double temp = bins1[j] - bins2[j];
					// Each term is (a-b)^2/(a+b). For example, 5 and 3 give 0.5.
					chsq += (temp*temp) / (bins1[j] + bins2[j]);  //Chi-square.
				}
			}
			// Q(df/2, chi^2/2) is the chance of a chi-square this large or larger. Many empty bins
			// can drive df to zero or below.
			prob = gammq.gammq(0.5*df, 0.5*chsq);                //Probability function.
		}
	}
}
