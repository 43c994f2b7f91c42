/*
 * Gives each of n elements a class root in nf from the relation equiv, merging trees as each j
 * joins, then compresses.
 */
namespace Science.Mathematics.PeldaRa.Sorting
{
	class Eclazz
	{
		public Eclazz() { }
		public void eclazz(int[] nf, int n, bool[,] equiv)
		{
			nf[0]=0;
			for (int j=1;j<n;j++) { 
				nf[j]=j; 
				for (int i=0;i<j;i++) { 
					nf[i]=nf[nf[i]]; 
					if (equiv[j,i]) nf[nf[nf[i]]]=j; 
				}
			}

			for (int j=0;j<n;j++) nf[j]=nf[nf[j]]; 
		}
	}
}
