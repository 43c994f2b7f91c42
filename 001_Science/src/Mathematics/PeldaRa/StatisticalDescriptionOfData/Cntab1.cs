/*
 * Tests a two-way table of counts for association. cntab1 sums rows and columns and compares each
 * cell with the product of its row and column sums divided by the total. From that it gets
 * chi-square and degrees of freedom, turns them into a probability through Gammq, and derives
 * Cramér's V and the contingency coefficient. Results stay in fields read through the properties.
 */
using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	/// <summary>
	/// 2-dimensional table is &quot;reduced&quot; to one-dimensional table.
	/// </summary>
	internal class Cntab1
	{
		#region メンバ定数

		private double chisq;
		private double df;
		private double prob;
		private double cramrv;
		private double ccc;
		private double TINY = 1.0e-30;

		#endregion

		public Cntab1()
		{
		}

		public double ChiSquare
		{
			get { return chisq; }
		}

		public double Df
		{
			get { return df; }
		}

		public double Probability
		{
			get { return prob; }
		}

		public double CramerV
		{
			get { return cramrv; }
		}

		public double C
		{
			get { return ccc; }
		}

		public void cntab1(int[,] nn, int ni, int nj)
		{
			Gammq gammq = new Gammq();

			int nnj, nni, j, i, minij;
			double sum=0.0, expctd ,temp;
			double[] sumi = new double[ni];
			double[] sumj = new double[nj];
			nni=ni;
			nnj=nj;
			for (i=0; i<ni; i++) {
				sumi[i]=0.0;
				for (j=0; j<nj; j++) {
					sumi[i] += nn[i,j];
					sum += nn[i,j];
				}
				// All-zero rows and columns are dropped from the degrees of freedom: a 3×3 table
				// with one empty row gives df = 2·3−2−3+1 = 2.
				if (sumi[i] == 0.0) --nni;
			}
			for (j=0; j<nj; j++) {
				sumj[j]=0.0;
				for (i=0; i<ni; i++) sumj[j] += nn[i,j];
				if (sumj[j] == 0.0) --nnj;
			}
			df=nni*nnj-nni-nnj+1;
			chisq=0.0;
			for (i=0; i<ni; i++) {
				for (j=0; j<nj; j++) {
					expctd=sumj[j]*sumi[i]/sum;
					temp=nn[i,j]-expctd;
					// TINY prevents division by zero when an empty row or column makes expctd
					// zero; such a cell adds 0.
					chisq += temp*temp/(expctd+TINY);
				}
			}
			prob=gammq.gammq(0.5*df, 0.5*chisq);
			// minij is one less than the smaller count of non-empty rows or columns; a 2×3 table
			// gives 1, so V = √(chisq/sum).
			minij = nni < nnj ? nni-1 : nnj-1;
			cramrv=Math.Sqrt(chisq/(sum*minij));
			ccc=Math.Sqrt(chisq/(chisq+sum));
		}
	}
}
