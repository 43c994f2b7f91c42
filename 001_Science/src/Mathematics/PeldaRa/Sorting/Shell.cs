namespace Science.Mathematics.PeldaRa.Sorting
{
    /// <summary>
    /// Sorts a[0..n-1] into ascending order by Shell's method with the increments 1, 4, 13, 40, ...
    /// </summary>
    class Shell
    {
        public Shell()
        {
        }

        public void shell(ulong n, double[] a)
        {
            ulong i, j, inc;
            double v;
            inc = 1;
            do
            {
                inc *= 3;
                inc++;
            } while (inc <= n);
            do
            {
                inc /= 3;
                // Straight insertion on the elements inc apart.
                for (i = inc; i < n; i++)
                {
                    v = a[i];
                    j = i;
                    while (j >= inc && a[j - inc] > v)
                    {
                        a[j] = a[j - inc];
                        j -= inc;
                    }
                    a[j] = v;
                }
            } while (inc > 1);
        }
    }
}
