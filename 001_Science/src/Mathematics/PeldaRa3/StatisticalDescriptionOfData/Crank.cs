using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
    //"crank" given a sorted array, replaces it by its ranks and gives the sum
    //of the tie-corrected term.
    public class Crank
    {
        //Given a sorted array w [0...n-1] , replaces the elements by their rank, including midranking of
        //ties, and returns as s the sum of f 3 - f , wheref is the number of elements in each tie.
        //Need to call merge sort before using this routine, if data not sorted
        public Crank () {}

        private double s;

        public double S { get { return s; } }

        /// <summary>
        /// w must be sorted ascending. Ranks are 1-based, and a tie of f elements gets the mean of
        /// their ranks.
        /// </summary>
        public void crank(double[] w)
        {
            double t;
            int j = 1;
            int ji, jt;

            int n = w.Length;
            s = 0.0;
            while (j < n)
            {
                if (w[j] != w[j - 1])
                {	//Not a tie.
                    w[j - 1] = j;
                    ++j;
                }
                else
                {

                    for (jt = j + 1; jt <= n && w[jt - 1] == w[j - 1]; jt++) ; // Find tie.
                    // Tied elements occupy ranks j..jt-1; for example, three equal values at ranks
                    // 2,3,4 each get 3.
                    double rank = 0.5 * (j + jt - 1);
                    for (ji = j; ji <= (jt - 1); ji++) w[ji - 1] = rank;
                    t = Convert.ToDouble(jt - j);
                    // Adds f^3 - f for a tie of f elements; a tie of 3 adds 24.
                    s += t * t * t - t;
                    j = jt;
                }
            }
            // j == n means the last element was not part of a tie, so it gets rank n here. An
            // empty array skips the loop with j=1 and nothing is written.
            if (j == n) w[n - 1] = n;	// If last element was a tie we already did it.
        }
    }
}
