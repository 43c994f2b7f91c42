/*
 * Back-substitutes from block k2 down to k1 in c, updating column jf. It then copies each block's
 * nb plus nbf solution values into column 0.
 */
namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
{
	class Bksub
	{

		public Bksub()
		{
		}

		public void bksub(int ne, int nb, int jf, int k1, int k2, double[,,] c)
		{
			int j;
			int k,l,nbf=ne-nb,im=1;

			for (k=k2;k>=k1;k--) {
				// In the last block k1, only rows from nbf+1 up are updated.
				if (k == k1) im=nbf+1;
				for (j=1;j<=nbf;j++) {
					double xx=c[j-1,jf-1,k];
					for (l=im;l<=ne;l++)
						c[l-1,jf-1,k-1] -= c[l-1,j-1,k-1]*xx;
				}
			}
			for (k=k1;k<=k2;k++) {
				for (j=1;j<=nb;j++) c[j-1,0,k-1]=c[j+nbf-1,jf-1,k-1];
				for (l=1;l<=nbf;l++) c[l+nb-1,0,k-1]=c[l-1,jf-1,k];
			}
		}
	}
}
