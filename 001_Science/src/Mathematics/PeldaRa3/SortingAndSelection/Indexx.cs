namespace Science.Mathematics.PeldaRa3.SortingAndSelection
{
	/// <summary>
	/// Index table of an array: arr[indx[0]] &lt;= arr[indx[1]] &lt;= ... (0-based); arr is not reordered.
	/// </summary>
	public class Indexx
	{
		public int[] indx;

		public Indexx()
		{
		}

		/// <summary>
		/// Indexes arr[0..nn-1] through the 1-based routine of the PeldaRa tree.
		/// </summary>
		public void index(double[] arr, int nn)
		{
			ulong[] ind = new ulong[nn];
			new Science.Mathematics.PeldaRa.Sorting.Indexx().indexx((ulong)nn, arr, ind);
			indx = new int[nn];
			for (int j = 0; j < nn; j++) indx[j] = (int)ind[j] - 1;
		}
	}
}
