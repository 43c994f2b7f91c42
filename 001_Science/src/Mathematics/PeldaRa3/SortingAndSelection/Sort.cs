using System;

namespace Science.Mathematics.PeldaRa3.SortingAndSelection
{
	/// <summary>
	/// Sorts an array into ascending order, in place.
	/// </summary>
	public class Sort
	{
		public Sort()
		{
		}

		/// <summary>
		/// Sorts arr[0..m-1] into ascending order; m &lt; 0 sorts the whole array.
		/// </summary>
		public void sort(double[] arr, int m)
		{
			int n = (m < 0 ? arr.Length : m);
			Array.Sort(arr, 0, n);
		}
	}
}
