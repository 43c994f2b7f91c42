/*
 * Runs a two-sample Kolmogorov–Smirnov test. D is the largest gap between the two empirical
 * distribution functions, and Probability is the significance from probks. kstwo must run before
 * either getter holds a result.
 */
using System;
using Science.Mathematics.PeldaRa.Sorting;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
    class Kstwo
    {
        double d;
        double prob;
        public Kstwo()
        {
        }
        public double D
        {
            get
            {
                return d;
            }
        }
        public double Probability
        {
            get
            {
                return prob;
            }
        }
        public void kstwo(double[] data1, ulong n1, double[] data2, ulong n2)
        {
            Probks prks = new Probks();
            Science.Mathematics.PeldaRa.Sorting.Sort sort = new Science.Mathematics.PeldaRa.Sorting.Sort();

            ulong j1 = 1, j2 = 1;
            double d1, d2, fn1, fn2;
            double valkey;
            fn1 = 0.0;
            fn2 = 0.0;

            // The walk below assumes both arrays are in ascending order after these calls.
            sort.sort(n1, data1);
            sort.sort(n2, data2);
            double en1 = n1;
            double en2 = n2;
            d = 0.0;
            // Steps through both samples in merged order, and on a tie both advance. The loop ends
            // when either sample runs out. For example, {1,2} against {3,4} gives D = 1.
            while (j1 <= n1 && j2 <= n2)
            {
                if ((d1 = data1[j1 - 1]) <= (d2 = data2[j2 - 1])) fn1 = j1++ / en1;
                if (d2 <= d1) fn2 = j2++ / en2;
                if ((valkey = Math.Abs(fn2 - fn1)) > d) d = valkey;
            }
            // The effective sample size is √(n1·n2/(n1 + n2)), and probks is given that size with
            // its small-sample terms times D.
            double en = Math.Sqrt(en1 * en2 / (en1 + en2));
            prob = prks.probks((en + 0.12 + 0.11 / en) * d);
        }
    }
}
