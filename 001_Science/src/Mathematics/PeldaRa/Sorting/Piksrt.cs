/*
 * Sorts arr ascending in place by straight insertion, taking time proportional to n^2.
 */
namespace Science.Mathematics.PeldaRa.Sorting
{
    class Piksrt
    {
        public Piksrt()
        {

        }

        public void piksrt(double[] arr)
        {
            int n = arr.Length;
            int i, j;
            for (j = 1; j < n; j++)
            {
                double temp = arr[j];
                i = j - 1;
                // The strict > comparison leaves equal values in their first order, so the sort is
                // stable.
                while (i >= 0 && arr[i] > temp)
                {
                    arr[i + 1] = arr[i];
                    i--;
                }
                arr[i + 1] = temp;
            }
        }
    }
}
