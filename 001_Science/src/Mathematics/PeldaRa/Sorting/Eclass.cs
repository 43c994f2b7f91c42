/*
 * Groups n elements into classes from m pairs (lista[k], listb[k]) by linking each pair's roots in
 * nf. It then points every element straight at its root.
 */
namespace Science.Mathematics.PeldaRa.Sorting
{
	class Eclass
	{
		public Eclass() { }
		public void eclass(int[] nf, int n, int[] lista, int[] listb, int m)
		{
			for (int j=0;j<n;j++) nf[j]=j; 
			for (int k=0;k<m;k++) {
				int l=lista[k]; 
				while (nf[l] != l) l=nf[l]; 
				int j=listb[k]; 
				while (nf[j] != j) j=nf[j]; 
				if (l != j) nf[l]=j; 
			}

			for (int j=0;j<n;j++) while (nf[j] != nf[nf[j]]) nf[j]=nf[nf[j]]; 
		}
	}
}
