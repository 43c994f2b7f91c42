/*
 * Groups the rows of a data matrix into kk clusters by alternating two steps: estep assigns each
 * point to the mean with the smallest squared Euclidean distance, and mstep recomputes each mean
 * as the average of its assigned points. The constructor copies the initial means and runs one
 * estep followed by one mstep. Callers then repeat estep and mstep until estep returns 0 changes.
 * The assign and count arrays written by estep are read by mstep, so mstep must always follow an
 * estep.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.ClassificationAndInference
{
    public class Kmeans
    {
        private int nn, mm, kk, nchg;
        private double[,] data, means;
        private int[] assign, count;

        public double[,] Data
        {
            get { return data; }
        }

        public double[,] Means
        {
            get { return means; }
        }

        public int[] Assignment
        {
            get { return assign; }
        }

        public Kmeans(double[,] inputData, double[,] initialGuessOfMeans)
        {
            // The cluster count and dimension both come from the initial means; only the first mm
            // columns of each data row are used.
            kk = initialGuessOfMeans.GetLength(0);
            mm = initialGuessOfMeans.GetLength(1);
            nn = inputData.GetLength(0);
            data = inputData;
            means = new double[kk, mm];
            assign = new int[nn];
            count = new int[kk];
            for (int k = 0; k < kk; k++)
                for (int m = 0; m < mm; m++) means[k, m] = initialGuessOfMeans[k, m];
            estep();
            mstep();
        }

        //////End::Kmeans(double[,] inputData, double[,] initialGuessOfMeans)////
        public int estep()
        {
            int n, m, k;
            int kmin = 0;
            nchg = 0;
            for (k = 0; k < kk; k++) count[k] = 0;
            for (n = 0; n < nn; n++)
            {
                // The value 9.99e99 acts as infinity. The strict less-than test means a tie keeps
                // the lower cluster index.
                double dist_min = 9.99e99;
                for (k = 0; k < kk; k++)
                {
                    double dist = 0.0;
                    for (m = 0; m < mm; m++)
                        dist += (data[n, m] - means[k, m]) *
                                (data[n, m] - means[k, m]);
                    if (dist < dist_min)
                    {
                        dist_min = dist;
                        kmin = k;
                    }
                }
                // The assign array starts zero-filled, so on the first call only points that leave
                // cluster 0 count as changes. A return of 0 means the assignments are stable.
                if (kmin != assign[n]) nchg++;
                assign[n] = kmin;
                count[kmin]++;
            }
            return nchg;
        }
        //////End::estep()////

        public void mstep()
        {
            int n, m, k;
            for (k = 0; k < kk; k++)
                for (m = 0; m < mm; m++) means[k, m] = 0.0;
            for (n = 0; n < nn; n++)
                for (m = 0; m < mm; m++) means[assign[n], m] += data[n, m];
            // A cluster with no points keeps the zero vector written above. Example: points (1,1)
            // and (3,3) in one cluster sum to (4,4), which divided by count 2 gives (2,2).
            for (k = 0; k < kk; k++)
                if (count[k] > 0)
                    for (m = 0; m < mm; m++) means[k, m] /= count[k];
        }
        //////End::mstep()////

    }
}
