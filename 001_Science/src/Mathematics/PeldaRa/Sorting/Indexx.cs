/*
 * Fills indx so that arr[indx[0]-1], arr[indx[1]-1] and onward run in ascending order, leaving arr
 * untouched, with indices stored 1-based. It partitions quicksort-style around a median of three
 * and insertion-sorts ranges of at most M+1 elements. Pending range bounds sit on an explicit
 * stack instead of recursion.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Sorting
{
	/// <summary>
	/// Summary description for Indexx.
	/// </summary>
	internal class Indexx
	{// Source : peldara in C  Page 336; List of indexed array elements in increasing order.
		public Indexx()
		{
		}

		private void SWAP(ref ulong a, ref ulong b)
		{
			ulong temp = a;
			a=b;
			b=temp;
		}

		int M = 7;
		int NSTACK = 50;
		public void indexx(ulong n, double[] arr, ulong[] indx)
		{
			ulong i,indxt,ir=n,j,k;
			ulong l=1ul;
			int jstack=0;
			ulong[] istack = new ulong[NSTACK];
			double a;

			for(j=1;j<=n;j++) indx[j-1]=j;

			while(true)
			{
				if (ir-l < (ulong)M) 
				{
					for (j=l+1;j<=ir;j++) 
					{
						indxt=indx[j-1ul];
						a=arr[indxt-1ul];
						for (i=j-1;i>=1;i--) 
						{
							if (arr[indx[i-1ul]-1ul] <= a) break;
							indx[i]=indx[i-1ul];
						}
						indx[i]=indxt;
					}
					if (jstack == 0) break;
					ir=istack[jstack-- - 1];
					l=istack[jstack-- - 1];
				} 
				else 
				{
					// The middle entry moves next to the left end, then three swaps order the
					// entries so indx[l-1] holds the median as the partition value. The smaller
					// and larger neighbours act as sentinels for the scans.
					k=(l+ir) >> 1;
					SWAP(ref indx[k-1ul], ref indx[l]);
					if (arr[indx[l]-1ul] > arr[indx[ir-1ul]-1ul]) 
					{
						SWAP(ref indx[l],ref indx[ir-1ul]);
					}
					if (arr[indx[l-1ul]-1ul] > arr[indx[ir-1ul]-1ul]) 
					{
						SWAP(ref indx[l-1ul],ref indx[ir-1ul]);
					}
					if (arr[indx[l]-1ul] > arr[indx[l-1ul]-1] ) 
					{
						SWAP(ref indx[l],ref indx[l-1ul]);
					}
					i=l+1;
					j=ir;
					indxt=indx[l-1ul];
					a=arr[indxt-1ul];
                    while (true)
                    {
                        do { i++; } while (arr[indx[i - 1]-1] < a);
                        do { j--; } while (arr[indx[j - 1]-1] > a);
                        if (j < i) break;
                        SWAP(ref indx[i-1], ref indx[j - 1]);
                    }
					indx[l-1]=indx[j - 1];
					indx[j - 1]=indxt;
					jstack += 2;
					if (jstack > NSTACK)
					{
						try 
						{
							throw new System.Exception();
						}
						catch(System.Exception )
						{
							MessageBox.Show("NSTACK too small in indexx.","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                        }
					}
					// The larger range is pushed and the smaller one handled next, which keeps the
					// stack depth logarithmic in n.
					if (ir-i+1 >= j-l) 
					{
						istack[jstack-1]=ir;
						istack[jstack-2]=i;
						ir=j-1ul;
					} 
					else 
					{
						istack[jstack-1]=j-1;
						istack[jstack-2]=l;
						l=i;
					}
				}
			}
		}
	}
}
