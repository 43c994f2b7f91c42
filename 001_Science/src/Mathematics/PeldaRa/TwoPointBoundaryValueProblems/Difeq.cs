/*
 * Supplies the block entries of s and the residual column jsf-1 for a relaxation solve of three
 * variables on a fixed mesh. The constructor builds 41 evenly spaced points on [0,1] and the value
 * anorm. difeq then fills rows by case: k == k1 gives the first-boundary row, k > k2 the two
 * last-boundary rows, and any other k the three difference equations linking 1-based mesh points
 * k-1 and k.
 */
namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
{
	class Difeq
	{
		double[] x;
		int mpt;
		double h;
		int M=41;
		int mm=2,n=2;
		double anorm;
		double c2=0.1;
		
		public Difeq()
		{
			x=new double[M];
			mpt=M;
			h=1.0/(M-1);
			anorm=1.0;
			if (mm != 0)
			{
				int j=n;
				// With n = mm = 2, i = 1 gives -0.5·1·3·(2/1) = -3 and i = 2 gives
				// -0.5·(-3)·4·(1/2) = 3, so anorm = 3; j-- supplies j before decrementing it.
				for(int i=1;i<=mm;i++)      
					anorm=-0.5*anorm*(n+i)*(j--/(double)i);
			}
			for(int k=1;k<=M-1;k++)
			{
				x[k-1]=(k-1)*h;
			}
			// The last point is stored as exactly 1.0 rather than as (M-1)·h.
			x[M-1]=1.0;
		}

		public void difeq(int k,int k1,int k2,int jsf,int is1,int isf,int[] indexv,int ne,double[,] s,double[,] y)
		{
			if (k == k1)
			{ 
			    // With n + mm even here, the second variable's value at the first point is the one
			    // constrained.
			    if (((n+mm)%2) == 1)
				{ 
					s[2,2+indexv[0]] = 1.0; 
					s[2,2+indexv[1]] = 0.0; 
					s[2,2+indexv[2]] = 0.0; 
					s[2,jsf-1] = y[0,0]; 
				}
				else
				{ 
					s[2,2+indexv[0]] = 0.0; 
					s[2,2+indexv[1]] = 1.0; 
					s[2,2+indexv[2]] = 0.0; 
					s[2,jsf-1] = y[1,0]; 
				} 
			}
			else if (k > k2)
			{ 
			    s[0,2+indexv[0]] = -(y[2,mpt-1]-c2)/(2.0*(mm+1.0)); 
			    s[0,2+indexv[1]] = 1.0; 
			    s[0,2+indexv[2]] = -y[0,mpt-1]/(2.0*(mm+1.0)); 
			    s[0,jsf-1] = y[1,mpt-1] - (y[2,mpt-1]-c2)*y[0,mpt-1]/(2.0*(mm+1.0)); 
			    s[1,2+indexv[0]] = 1.0; 
			    s[1,2+indexv[1]] = 0.0; 
			    s[1,2+indexv[2]] = 0.0; 
			    s[1,jsf-1] = y[0,mpt-1]-anorm;
			} 
			else
			{ 
				// Columns indexv[v]-1 take coefficients for the earlier point (y column k-2) and
				// 2+indexv[v] for the later point (y column k-1).
				s[0,indexv[0]-1] = -1.0; 
				s[0,indexv[1]-1] = -0.5*h; 
				s[0,indexv[2]-1] = 0.0; 
				s[0,2+indexv[0]] = 1.0; 
				s[0,2+indexv[1]] = -0.5*h; 
				s[0,2+indexv[2]] = 0.0;
				double temp,temp1;
				// temp1 is the sum of the two x values, twice their midpoint, so temp1²·0.25 is
				// the midpoint squared.
				temp1=(x[k-1]+x[k-2]); 
				temp=(h/(1.0-temp1*temp1*0.25));
				double temp2;
				temp2=0.5*(y[2,k-1]+y[2,k-2])-c2*0.25*temp1*temp1;
				s[1,indexv[0]-1] = temp*temp2*0.5; 
				s[1,indexv[1]-1] = -1.0-0.5*temp*(mm+1.0)*temp1; 
				s[1,indexv[2]-1] = 0.25*temp*(y[0,k-1]+y[0,k-2]); 
				s[1,2+indexv[0]] = s[1,indexv[0]-1]; 
				s[1,2+indexv[1]] = 2.0+s[1,indexv[1]-1]; 
				s[1,2+indexv[2]] = s[1,indexv[2]-1]; 
				s[2,indexv[0]-1] = 0.0; 
				s[2,indexv[1]-1] = 0.0; 
				s[2,indexv[2]-1] = -1.0; 
				s[2,2+indexv[0]] = 0.0; 
				s[2,2+indexv[1]] = 0.0; 
				s[2,2+indexv[2]] = 1.0; 
				s[0,jsf-1] = y[0,k-1]-y[0,k-2]-0.5*h*(y[1,k-1]+y[1,k-2]); 
				s[1,jsf-1] = y[1,k-1]-y[1,k-2] -temp*((x[k-1]+x[k-2])*0.5 *(mm+1.0)*(y[1,k-1]+y[1,k-2])-temp2*0.5*(y[0,k-1]+y[0,k-2])); 
				s[2,jsf-1] = y[2,k-1]-y[2,k-2];
			} 		
		}
	}
}
