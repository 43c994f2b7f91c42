/*
 * Inverts a 1-based index table into ranks, so indx {3,1,2} gives irank {2,3,1}.
 */
namespace Science.Mathematics.PeldaRa.Sorting
{
    class Rank
    {
        public Rank()
        {
        }

        public void rank(ulong n, ulong[] indx, ulong[] irank)
        {
            ulong j;

            for (j = 0; j < n; j++)
                irank[indx[j] - 1] = j + 1;
        }
    }
}
