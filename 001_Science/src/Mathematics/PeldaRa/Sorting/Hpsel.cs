/*
 * Selects the m largest values of arr[0..n-1] into heap, treated as a 1-based min-heap whose
 * smallest kept value sits at heap[0]. The first m values go in through Sort. After that, each
 * later value that beats heap[0] replaces it and sinks to its place. A call with m outside 1..n/2
 * shows a message box.
 */
using System;

namespace Science.Mathematics.PeldaRa.Sorting
{
    class Hpsel
    {
        public Hpsel()
        {
        }

        public void hpsel(ulong m, ulong n, double[] arr, double[] heap)
        {
            Sort sort = new Sort();

            double swap;

            ulong i, j, k;

            if (m > n / 2 || m < 1)
            {
                try { throw new Exception(); }
                catch (Exception) { System.Windows.Forms.MessageBox.Show("probable misuse of hpsel", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
            }

            for (i = 0; i < m; i++) heap[i] = arr[i];
            sort.sort(m, heap);
            for (i = m; i < n; i++)
            {
                // A value not above the smallest kept one cannot be among the m largest.
                if (arr[i] > heap[0])
                {
                    heap[0] = arr[i];

                    for (j = 1; ; )
                    {
                        // The 1-based children of node j are 2j and 2j+1, and the smaller one is
                        // chosen so the swap keeps min-heap order. Example: heap {5,7,6} with 9
                        // arriving becomes {9,7,6}, then 9 swaps with 6 to give {6,7,9}.
                        k = j << 1;
                        if (k > m) break;
                        if (k != m)
                            if (heap[k - 1] > heap[k]) k++;

                        if (heap[j - 1] <= heap[k - 1]) break;
                        swap = heap[k - 1];
                        heap[k - 1] = heap[j - 1];
                        heap[j - 1] = swap;

                        j = k;
                    }
                }
            }
        }
    }
}
