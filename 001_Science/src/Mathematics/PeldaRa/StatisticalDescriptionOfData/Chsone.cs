/*
 * Chi-square test of observed bin counts against expected counts. df = nbins − knstrn, and chsq
 * sums (bins−ebins)²/ebins. Probability is Gammq(df/2, chsq/2). For example, 10 bins with one
 * constraint give df=9. A non-positive expected count shows a message box and the loop continues.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	internal class Chsone
	{
		double df;
		double chsq;
double prob;
		public Chsone()
		{
		}
		public double Df{get{return df;}}
		public double ChiSquare{get{return chsq;}}
		public double Probability{get{return prob;}}
		public void chsone(double[] bins,double[] ebins,int nbins,int knstrn)
		{
			Gammq gq=new Gammq();
			double temp;

			df=nbins-knstrn;
			chsq=0.0;
			for(int j=0;j<nbins;j++)
			{
				if(ebins[j]<=0.0)
				{
					try{
							throw new Exception();   
						}
						catch (Exception k)
						{
							MessageBox.Show("Bad expected number in chsone","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
						}
				}
				temp=bins[j]-ebins[j];
				chsq+=temp*temp/ebins[j];
			}
			prob=gq.gammq(0.5*df,0.5*chsq);

		}
			}
}
