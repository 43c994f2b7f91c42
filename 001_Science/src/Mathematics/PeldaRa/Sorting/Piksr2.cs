/*
 * Sorts arr ascending in place by straight insertion, shifting each brr entry alongside its arr
 * partner so the pairs stay matched.
 */
namespace Science.Mathematics.PeldaRa.Sorting
{
	class Piksr2
	{
		public Piksr2()
		{
		}
		
		public void piksr2(double[] arr, double[] brr)
		{
			int n=arr.Length;
			int i,j;
			double a,b;
			for (j=1;j<n;j++)
			{
				a=arr[j];
				b=brr[j];
				i=j-1;
				while(i>=0 && arr[i]>a)
				{
					arr[i+1]=arr[i];
					brr[i+1]=brr[i];
					i--;
				}
				arr[i+1]=a;
				brr[i+1]=b;
			}
		}
	}
}
