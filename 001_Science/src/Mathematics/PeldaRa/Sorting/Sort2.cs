/*
 * Sorts arr[0..n-1] ascending and applies every move to brr as well, so pairs stay together. It
 * uses quicksort with median-of-three partitioning and switches to insertion sort for subarrays
 * shorter than M. Pending subarrays are kept as (lower, upper) pairs on istack rather than by
 * recursion. The bounds l and ir count from 1, so elements are read at index minus one. The local
 * constants M and NSTACK are the ones used in sort2.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Sorting
{
    class Sort2
    {
        private int M = 7, NSTACK = 50;

        public Sort2()
        {

        }

        /// <summary>
        /// Exchanges two storage locations; with ref array elements it swaps them in place.
        /// </summary>
        private void SWAP(ref double a, ref double b)
        {
            double swap = a;
            a = b;
            b = swap;
        }

        public void sort2(ulong n, double[] arr, double[] brr)
        {
            const int M = 7, NSTACK = 50;
            ulong i, ir = 0, j, k, jstack = 0, l = 1;
            double a, b, temp;

            ulong[] istack = new ulong[NSTACK];
            ir = n;
            while (true)
            {
                // The current range l..ir is short, so insertion sort is cheaper here.
                if (ir - l < (ulong)M)
                {
                    for (j = l + 1; j <= ir; j++)
                    {
                        a = arr[j - 1];
                        b = brr[j - 1];
                        i = j - 1;
                        // The scan stops at i = 0 or at the first element no larger than a, so
                        // equal keys keep their order within this pass.
                        while (i >= 1)
                        {
                            if (arr[i - 1] <= a) break;
                            arr[i] = arr[i - 1];
                            brr[i] = brr[i - 1];
                            i--;
                        }
                        arr[i] = a;
                        brr[i] = b;
                    }
                    // An empty stack means every range is sorted.
                    if (jstack == 0) return;
                    // The upper bound is on top of the stack, with the lower bound just below it.
                    ir = istack[jstack - 1];
                    l = istack[jstack - 2];
                    jstack -= 2;
                }
                else
                {
                    // For l = 1 and ir = 10, k = 5, so arr[4] moves to arr[1]. The three compares
                    // then order arr[l-1] <= arr[l] <= arr[ir-1], and the median at arr[l] becomes
                    // the partition value.
                    k = (l + ir) >> 1;
                    SWAP(ref arr[k - 1], ref arr[l]);
                    SWAP(ref brr[k - 1], ref brr[l]);
                    if (arr[l - 1] > arr[ir - 1])
                    {
                        SWAP(ref arr[l - 1], ref arr[ir - 1]);
                        SWAP(ref brr[l - 1], ref brr[ir - 1]);
                    }
                    if (arr[l] > arr[ir - 1])
                    {
                        SWAP(ref arr[l], ref arr[ir - 1]);
                        SWAP(ref brr[l], ref brr[ir - 1]);
                    }
                    if (arr[l - 1] > arr[l])
                    {
                        SWAP(ref arr[l - 1], ref arr[l]);
                        SWAP(ref brr[l - 1], ref brr[l]);
                    }
                    i = l + 1;
                    j = ir;
                    a = arr[l];
                    b = brr[l];
                    // The ordered ends act as sentinels, so the i and j scans stop without bound
                    // checks. The loop ends when the scans cross.
                    while (true)
                    {
                        do
                            i++;
                        while (arr[i - 1] < a);
                        do
                            j--;
                        while (arr[j - 1] > a);
                        if (j < i) break;
                        SWAP(ref arr[i - 1], ref arr[j - 1]);
                        SWAP(ref brr[i - 1], ref brr[j - 1]);
                    }
                    // The partition value goes to its final place j-1. Everything left of it is no
                    // larger and everything right of it is no smaller.
                    arr[l] = arr[j - 1];
                    arr[j - 1] = a;
                    brr[l] = brr[j - 1];
                    brr[j - 1] = b;
                    jstack += 2;
                    // NSTACK bounds how many bounds can be pending on istack.
                    if (jstack > NSTACK)
                    {
                        try
                        {
                            throw new System.Exception();
                        }
                        catch (System.Exception)
                        {
                            MessageBox.Show("NSTACK too small in sort2.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The larger subrange is pushed and the smaller is processed next, so the
                    // stack depth grows only with the log of n.
                    if (ir - i + 1 >= j - l)
                    {
                        istack[jstack - 1] = ir;
                        istack[jstack - 2] = i;
                        ir = j - 1;
                    }
                    else
                    {
                        istack[jstack - 1] = j - 1;
                        istack[jstack - 2] = l;
                        l = i;
                    }
                }
            }
        }
    }
}
