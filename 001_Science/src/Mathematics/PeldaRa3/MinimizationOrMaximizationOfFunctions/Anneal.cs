using System;
using System.Linq;
using Science.Mathematics.PeldaRa3.RandomNumbers;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
    public class Anneal
    {
        /* Routine for traveling salesman problem, implemented by simulated annealing. x and y are the
        coordinates of the N cities, while iorder specifies the order in which they are visited. On input,
        iorder may have any values, but must include all integers from 0 to N-1 exactly once. On output,
        these values are reordered to specify the solution found. */

        Ranq1 myran;
        private string result;

        public Anneal()
        {     
            myran = new Ranq1(1234);
        }

        public string Result
        {
            get
            {
                return result;
            }
        }

        /// <summary>
        /// Downhill moves are always accepted; uphill ones are accepted with probability
        /// exp(-de/t).
        /// </summary>
        private bool metrop(double de, double t)
        {
            /* The Metropolis criterion returns the boolean metrop = true with probability p = min[1,
            exp(−de/t)], where t is a temperature determining the annealing schedule. */
            return (de < 0.0) || (myran.doub() < Math.Exp(-de / t));
        }

        private double alen(double a, double b, double c, double d)
        {
            return (Math.Sqrt((b - a) * (b - a) + (d - c) * (d - c)));
        }

        private double revcst(double[] x, double[] y, int[] iorder, int[] n)
        {
            /*This function decides how much the cost would change if the connections to the cities
            n(1), ... , n(4) were changed to go from 1 to 4 and 2 to 3 instead of from 1 to 3 and 2 to 4.
            x and y are the coordinates of the cities, while iorder gives the order of the cities. */
            double[] xx = new double[4];
            double[] yy = new double[4];
            int ncity = x.Length;
            // n[2] is the city before segment start n[0] and n[3] the city after segment end n[1],
            // wrapping around the ring.
            n[3 - 1] = (n[1 - 1] + ncity - 1) % ncity;
            n[4 - 1] = (n[2 - 1] + 1) % ncity;
            for (int j = 1; j <= 4; j++)
            {
                int i = iorder[n[j - 1]];
                xx[j - 1] = x[i];
                yy[j - 1] = y[i];
            }
            // Removes edges n2–n0 and n1–n3 and adds n2–n1 and n0–n3, the net change of reversing
            // the segment.
            double de = -alen(xx[0], xx[2], yy[0], yy[2]);
            de -= alen(xx[1], xx[3], yy[1], yy[3]);
            de += alen(xx[0], xx[3], yy[0], yy[3]);
            de += alen(xx[1], xx[2], yy[1], yy[2]);
            return (de);
        }

        private void reverse(int[] iorder, int[] n)
        {
            /*This function reverses the order of the cities in positions n(1),..., n(2) since doing so
            results in the minimal change in path length among all possible reorderings of those cities */
            int ncity = iorder.Length;
            // m is half the segment length, the number of swaps; e.g. positions 2..6 of 10 give
            // (1+4)/2 = 2 swaps with the middle fixed.
            int m = (1 + (n[2 - 1] - n[1 - 1] + ncity) % ncity) / 2;
            for (int j = 1; j <= m; j++)
            {
                int k = (n[1 - 1] + j - 1) % ncity;
                int l = (n[2 - 1] - j + 1 + ncity) % ncity;
                int itemp = iorder[k];
                iorder[k] = iorder[l];
                iorder[l] = itemp;
            }
        }

        private double trncst(double[] x, double[] y, int[] iorder, int[] n)
        {
            //This function decides how much the path length would change if connections are changed from 
            //2 to 6, 1 to 5, and 3 to 4 to 1 to 3, 2 to 4, and 5 to 6.  x and y are the coordinates of the cities,
            //while iorder gives the order of the cities.

            double[] xx = new double[6];
            double[] yy = new double[6];
            int ncity = x.Length;
            // The segment n[0]..n[1] is cut out and inserted between n[2] and n[3]; n[4] and n[5]
            // are its old neighbours, all modulo ncity.
            n[4 - 1] = (n[3 - 1] + 1) % ncity;
            n[5 - 1] = (n[1 - 1] + ncity - 1) % ncity;
            n[6 - 1] = (n[2 - 1] + 1) % ncity;
            for (int j = 1; j <= 6; j++)
            {
                int i = iorder[n[j - 1]];
                xx[j - 1] = x[i];
                yy[j - 1] = y[i];
            }
            double de = -alen(xx[2 - 1], xx[6 - 1], yy[2 - 1], yy[6 - 1]);
            de -= alen(xx[1 - 1], xx[5 - 1], yy[1 - 1], yy[5 - 1]);
            de -= alen(xx[3 - 1], xx[4 - 1], yy[3 - 1], yy[4 - 1]);
            de += alen(xx[1 - 1], xx[3 - 1], yy[1 - 1], yy[3 - 1]);
            de += alen(xx[2 - 1], xx[4 - 1], yy[2 - 1], yy[4 - 1]);
            de += alen(xx[5 - 1], xx[6 - 1], yy[5 - 1], yy[6 - 1]);
            return (de);
        }

        private void trnspt(int[] iorder, int[] n)
        {
            /*This function transports a segment from position n(1),..., n(2) to a position n(5),..., n(3),
            shifting the intervening segments by the appropriate amount */
            int ncity = iorder.Length;
            int[] jorder = new int[ncity];

            // m1, m2 and m3 are the index spans of the moved segment, the stretch after the
            // insertion point and the rest; the copy loops fill all ncity slots.
            int m1 = (n[2 - 1] - n[1 - 1] + ncity) % ncity;
            int m2 = (n[5 - 1] - n[4 - 1] + ncity) % ncity;
            int m3 = (n[3 - 1] - n[6 - 1] + ncity) % ncity;
            int k = 0;
            for (int i = 0; i <= m1; i++)
            {
                int j = (i + n[1 - 1]) % ncity;
                jorder[k] = iorder[j];
                k += 1;
            }
            for (int i = 0; i <= m2; i++)
            {
                int j = (i + n[4 - 1]) % ncity;
                jorder[k] = iorder[j];
                k += 1;
            }
            for (int i = 0; i <= m3; i++)
            {
                int j = (i + n[6 - 1]) % ncity;
                jorder[k] = iorder[j];
                k += 1;
            }
            for (int i = 0; i < ncity; i++) iorder[i] = jorder[i];
        }

        /// <summary>
        /// This routine finds a decent solution (not necessarily the absolute best one) to the Traveling Salesman Problem, which is
        /// to visit all cities once and only once in a closed path of minimal distance.
        /// </summary>
        public void order(double[] x, double[] y, int[] iorder)
        {
            // x, y: the coordinates of the cities 
            // iorder: the order in which they will be visted (will be replaced by solution)
            double c = 0.9;
            bool ans;
            int n1, n2;
            int[] n = new int[6];
            double de;
            int lenn, ncity, n_success;
            double path;
            double t = 0.5;
            ncity = x.Length;
            // Per temperature: at most 100·ncity tries, or stop early after 10·ncity accepted
            // moves.
            int nover = 100 * ncity;
            int nlimit = 10 * ncity;

            //Calculate initial path length.
            path = 0.0;
            for (int i = 1; i <= ncity - 1; i++)
            {
                n1 = iorder[i - 1];
                n2 = iorder[i];
                path += alen(x[n1], x[n2], y[n1], y[n2]);
            }
            n1 = iorder[ncity - 1];
            n2 = iorder[0];
            path += alen(x[n1], x[n2], y[n1], y[n2]);

            // With three or fewer cities every closed tour has the same length.
            if (ncity <= 3) return;

            // Try up to 100 temperature steps.
            for (int j = 1; j <= 100; j++)
            {
                n_success = 0;
                for (int i = 1; i <= nover; i++)
                {
                    do
                    {
                        n[1 - 1] = (int)(ncity * myran.doub());
                        // Picks a second position distinct from the first by drawing from ncity-1
                        // values and skipping over n[0].
                        n[2 - 1] = (int)((ncity - 1) * myran.doub());
                        if (n[2 - 1] >= n[1 - 1]) n[2 - 1] = n[2 - 1] + 1;
                        lenn = (n[1 - 1] - n[2 - 1] + ncity - 1) % ncity;
                    } while (lenn < 2);
                    if (myran.doub() < 0.5)
                    {  //Try a transport
                        // The insertion point is chosen strictly inside the part of the tour not
                        // covered by the segment.
                        n[3 - 1] = n[2 - 1] + (int)(Math.Abs(lenn - 1) * myran.doub()) + 1;
                        n[3 - 1] = n[3 - 1] % ncity;
                        de = trncst(x, y, iorder, n);
                        ans = metrop(de, t);
                        if (ans)
                        {
                            n_success++;
                            // Path length is kept up to date incrementally from de instead of
                            // being recomputed.
                            path += de;
                            trnspt(iorder, n);
                        }
                    }
                    else
                    {
                        //Try a reversal.
                        de = revcst(x, y, iorder, n);
                        ans = metrop(de, t);
                        if (ans)
                        {
                            n_success++;
                            path += de;
                            reverse(iorder, n);
                        }
                    }
                    if (n_success >= nlimit)
                    {
                        break;
                    }
                }
                //Return if the path is no longer improving.
                result = "T =" + Convert.ToString(t) + "   Path Length =" + Convert.ToString(path) + "\r\n";
                result += "Successful Moves:    " + Convert.ToString(n_success) + "\r\n";
                // Geometric cooling by 10% per step; the search stops early once a whole
                // temperature step accepts nothing.
                t *= c;
                if (n_success == 0) return;
            }
        }

    }
}
