namespace Science.Mathematics.PeldaRa.Sorting
{
    /// <summary>
    /// Sorts arr[0..n-1] into ascending order by Quicksort (median of three as partition value),
    /// finishing subarrays shorter than M by straight insertion.
    /// </summary>
    class Sort
    {
        const int M = 7;

        public Sort()
        {
        }

        public void sort(ulong n, double[] arr)
        {
            int i, j, k, ir = (int)n - 1, l = 0;
            int jstack = 0;
            int[] istack = new int[2 * 64];
            double a;
            for (;;)
            {
                if (ir - l < M)
                {
                    // Straight insertion on a small subarray.
                    for (j = l + 1; j <= ir; j++)
                    {
                        a = arr[j];
                        for (i = j - 1; i >= l; i--)
                        {
                            if (arr[i] <= a) break;
                            arr[i + 1] = arr[i];
                        }
                        arr[i + 1] = a;
                    }
                    if (jstack == 0) break;
                    ir = istack[--jstack];
                    l = istack[--jstack];
                }
                else
                {
                    // The median of arr[l], arr[(l+r)/2] and arr[ir] goes to arr[l+1] as the
                    // partitioning element, with arr[l] <= arr[l+1] <= arr[ir] as sentinels.
                    k = (l + ir) >> 1;
                    Function.SWAP(ref arr[k], ref arr[l + 1]);
                    if (arr[l] > arr[ir]) Function.SWAP(ref arr[l], ref arr[ir]);
                    if (arr[l + 1] > arr[ir]) Function.SWAP(ref arr[l + 1], ref arr[ir]);
                    if (arr[l] > arr[l + 1]) Function.SWAP(ref arr[l], ref arr[l + 1]);
                    i = l + 1;
                    j = ir;
                    a = arr[l + 1];
                    for (;;)
                    {
                        do i++; while (arr[i] < a);
                        do j--; while (arr[j] > a);
                        if (j < i) break;
                        Function.SWAP(ref arr[i], ref arr[j]);
                    }
                    arr[l + 1] = arr[j];
                    arr[j] = a;
                    // The larger part goes on the stack, the smaller is done next.
                    if (ir - i + 1 >= j - l)
                    {
                        istack[jstack++] = i;
                        istack[jstack++] = ir;
                        ir = j - 1;
                    }
                    else
                    {
                        istack[jstack++] = l;
                        istack[jstack++] = j - 1;
                        l = i;
                    }
                }
            }
        }
    }
}
