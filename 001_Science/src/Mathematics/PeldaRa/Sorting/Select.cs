namespace Science.Mathematics.PeldaRa.Sorting
{
    /// <summary>
    /// Returns the k-th smallest of arr[0..n-1] (k from 1 to n). arr is rearranged: the value
    /// ends in arr[k-1], smaller ones before it and larger ones after it.
    /// </summary>
    class Select
    {
        public Select()
        {
        }

        public double select(ulong k, ulong n, double[] arr)
        {
            long i, ir, j, l, mid, kk = (long)k - 1;
            double a;
            l = 0;
            ir = (long)n - 1;
            for (;;)
            {
                if (ir <= l + 1)
                {
                    // One or two elements are left.
                    if (ir == l + 1 && arr[ir] < arr[l]) Function.SWAP(ref arr[l], ref arr[ir]);
                    return arr[kk];
                }
                else
                {
                    // Median of three as the partitioning element, placed in arr[l+1].
                    mid = (l + ir) >> 1;
                    Function.SWAP(ref arr[mid], ref arr[l + 1]);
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
                    // Only the part holding the k-th element is kept.
                    if (j >= kk) ir = j - 1;
                    if (j <= kk) l = i;
                }
            }
        }
    }
}
