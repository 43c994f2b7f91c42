/*
 * Builds the sparsity pattern of A·D·Aᵀ once in the constructor from A and its stored transpose
 * AT. updateD then refills only the values for each new diagonal D, given as a vector. The pattern
 * is counted in a first pass and filled in a second, and each column's row indices are then
 * sorted.
 */
using Science.Mathematics.PeldaRa3.SortingAndSelection;

namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations
{
	// Compute A_1 D A_1^T matrices and efficiently update them when D changes.
	public class ADAT
	{
		public NRsparseMat a, at, adat;
		
		public ADAT(NRsparseMat A, NRsparseMat AT)
		{
			a=A;
			at=AT;
			
			int i, j, k, l, ncols, nvals;
			
			//Determine n, number of nonzeros.
			ncols=AT.ncols;
			// kcol[r]==k marks row r as already seen in column k. If two entries of AT's column k
			// both reach row 3 of A, only the first is counted.
			int[] kcol=new int[ncols];
			for(k=0; k<ncols; k++)
				kcol[k]=-1;
			nvals=0;
			for(k=0; k<ncols; k++)
			{
				for(l=AT.col_ptr[k]; l<AT.col_ptr[k+1]; l++)
				{
					j=AT.row_ind[l];
					for(i=a.col_ptr[j]; i<a.col_ptr[j+1]; i++)
					{
						if(kcol[a.row_ind[i]] != k)
						{
							kcol[a.row_ind[i]] = k;
							nvals++;
						}
					}
				}
			}
			// The second pass repeats the first exactly, so it fills exactly nvals slots.
			adat=new NRsparseMat(ncols, ncols, nvals);
			for(k=0; k<ncols; k++)
				kcol[k]=-1;
			nvals=0;
			for(k=0; k<ncols; k++)
			{
				adat.col_ptr[k]=nvals;
				for(l=AT.col_ptr[k]; l<AT.col_ptr[k+1]; l++)
				{
					j=AT.row_ind[l];
					for(i=a.col_ptr[j]; i<a.col_ptr[j+1]; i++)
					{
						if(kcol[a.row_ind[i]] != k)
						{
							kcol[a.row_ind[i]] = k;
							adat.row_ind[nvals]=a.row_ind[i];
							nvals++;
						}
					}
				}
			}
			adat.col_ptr[ncols]=nvals;
			
			int len, j1, j2;
			
			for(k=0; k<ncols; k++)
			{
				j1=adat.col_ptr[k];
				len=adat.col_ptr[k+1]-j1;
				if (len > 1)
				{
					double[] temp=new double[len];
					for(j2=0; j2<len; j2++)
						temp[j2]=adat.row_ind[j1+j2];
					Sort sort = new Sort();
					// Sorting each column's row indices with Sort fixes the order in which updateD
					// stores values.
					sort.sort(temp, -1);
					for(j=0; j<len; j++)
						adat.row_ind[j1+j]=(int)temp[j];
				}
			}
		}
		
		public void updateD(double[] D)
		{
			
			int i, j, k, l, m, ncols, nrows;
			ncols=a.ncols;
			nrows=a.nrows;
			
			double[] temp1=new double[ncols];
			double[] temp2=new double[nrows];
			
			for(k=0; k<nrows; k++)
			{
				for(i=at.col_ptr[k]; i<at.col_ptr[k+1]; i++)
				{
					j=at.row_ind[i];
					// temp1 holds column k of AT scaled by D.
					temp1[j]=at.val[i]*D[j];
				}
				for(i=at.col_ptr[k]; i<at.col_ptr[k+1]; i++)
				{
					j=at.row_ind[i];
					for(l=a.col_ptr[j]; l<a.col_ptr[j+1]; l++)
					{
						m=a.row_ind[l];
						// Scatters the product into the dense column temp2.
						temp2[m]+=temp1[j]*a.val[l];
					}
				}
				for(i=adat.col_ptr[k]; i<adat.col_ptr[k+1]; i++)
				{
					j=adat.row_ind[i];
					adat.val[i]=temp2[j];
					
					// Zeroing after each gather leaves temp2 clean for the next column without
					// clearing the whole array.
					temp2[j]=0.0;
				}
			}
		}
	}
}
