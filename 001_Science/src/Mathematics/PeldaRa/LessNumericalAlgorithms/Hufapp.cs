/*
 * Moves index[l-1] down a 1-based heap of m item numbers until its nprob value is no larger than
 * the nprob values of its children.
 */
using System.Windows.Forms;


namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	class Hufapp
	{
		public Hufapp()
		{
		}

		public void hufapp(int[] index, int[] nprob, int m, int l)
		{
			int j,k,i;
        
			i=index[l-1];
			for (j=l;j<=m>>1;j=k) 
			{
				k=j << 1;
				if (k < m && nprob[index[k-1]-1] > nprob[index[k]-1]) k++;
				if (nprob[i-1] <= nprob[index[k-1]-1]) break;
				index[j-1]=index[k-1];
			}
			index[j-1]=i;
		}
	}
}
