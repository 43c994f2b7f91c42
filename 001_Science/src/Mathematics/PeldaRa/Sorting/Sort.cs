namespace Science.Mathematics.PeldaRa.Sorting
{
    /// <summary>
    /// Sorts arr[0..n-1] into ascending order.
    /// </summary>
    class Sort
    {
        public Sort()
        {
        }

        public void sort(ulong n, double[] arr)
        {
            new PeldaRa3.SortingAndSelection.Sort().sort(arr, (int)n);
        }
    }
}
