using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
    class Reverse
    {
        //Subroutine called by routine anneal.
        //This routine reverses the order of the cities between n[0] and n[1], inclusive, taking
        //*not* the shorter segment, but the way around the ring that doesn’t contain the entry
        //for city ncity (used for wrapping around).

        public Reverse() { }

        /// <summary>
        /// Indices in n are 1-based positions, hence the -1. Adding ncity before % keeps the
        /// operands non-negative when the segment wraps.
        /// </summary>
        public void reverse(int[] iorder, int ncity, int[] n)
        {
            // Swapping from both ends needs half the segment length. For example, 5 cities gives 2
            // swaps, and the middle one stays put.
            int nn = (1 + ((n[1] - n[0] + ncity) % ncity)) / 2;

            for (int j = 0; j < nn; j++)
            {
                int k = (n[0] + j - 1) % ncity;
                int l = (n[1] - j - 1 + ncity) % ncity;
                int itmp = iorder[k];
                iorder[k] = iorder[l];
                iorder[l] = itmp;
            }
        }
    }
}
