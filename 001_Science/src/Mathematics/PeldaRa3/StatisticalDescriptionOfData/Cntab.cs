using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //Given a matrix of measured frequencies
    //"cntab" return the X2 statistic, the significance level prob, Cramer's V, 
    //and the contingency coefficient C. 
    public class Cntab
    {
        public Cntab() { }

        private double chisq;
        private double df;
        private double prob;
        private double cramrv;
        private double ccc;

        public double ChiSquare { get { return chisq; } }

        public double Df { get { return df; } }

        public double Probability { get { return prob; } }

        public double CramerV { get { return cramrv; } }

        public double C { get { return ccc; } }

        /// <summary>
        /// Rows or columns that are all zero are left out of df, and TINY keeps their zero expected
        /// counts from dividing by zero.
        /// </summary>
        public void cntab(int[,] nn)
        {
            double TINY = 1.0E-30;	/* TINY is used to ensure against
						 * division by zero. */

            Science.Mathematics.PeldaRa.SpecialFunctions.Gammq gam =
                new Science.Mathematics.PeldaRa.SpecialFunctions.Gammq();
            int i, j, nnrow, nncol, minij;
            int ni = nn.GetLength(0);//Number of rows
            int nj = nn.GetLength(1);//number of columns
            double sum = 0.0;
            double expctd;
            double temp;

            double[] sumi = new double[ni];
            double[] sumj = new double[nj];
            nnrow = ni;
            nncol = nj;


            for (i = 0; i < ni; i++)
            {	// reduce the row count by 1 for each zero row
                sumi[i] = 0;
                for (j = 0; j < nj; j++)
                {
                    sumi[i] += nn[i, j];
                    sum += nn[i, j];
                }
                if (sumi[i] == 0.0) nnrow--;
            }
            for (j = 0; j < nj; j++)
            {
                sumj[j] = 0.0;
                for (i = 0; i < ni; i++)
                    sumj[j] += nn[i, j];
                if (sumj[j] == 0.0) nncol--;
            }
            // This is (nnrow-1)*(nncol-1); for example, a 3x4 table with no empty lines gives 6.
            df = nnrow * nncol - nnrow - nncol + 1;
            chisq = 0.0;
            for (i = 0; i < ni; i++)
            {
                for (j = 0; j < nj; j++)
                {
                    // Expected count under independence is row total times column total over the
                    // grand total. An all-zero table makes sum 0 here.
                    expctd = sumj[j] * sumi[i] / sum;
                    temp = nn[i, j] - expctd;
                    chisq += temp * temp / (expctd + TINY);
                }
            }
            prob = gam.gammq(0.5 * df, 0.5 * chisq);
            // test statistics:
            minij = nnrow < nncol ? nnrow - 1 : nncol - 1;
            cramrv = Math.Sqrt(chisq / (sum * minij));
            ccc = Math.Sqrt(chisq / (chisq + sum));
        }
    }
}
