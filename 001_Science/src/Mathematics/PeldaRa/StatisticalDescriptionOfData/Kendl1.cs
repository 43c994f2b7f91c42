/*
 * Compares every pair of the first n points (1-based k < j, read at indices k-1 and j-1) and keeps
 * concordant minus discordant pairs in iss. From that it forms tau, a z score and a probability
 * from erfcc of |z|; kendl1 must run before the properties return anything but zero.
 */
using Erfcc = Science.Mathematics.PeldaRa3.SpecialFunctions.Erfcc;
using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	class Kendl1
	{
		double tau,z,prob;
		
		public Kendl1()
		{
		}
		
		public double KendallTau
		{
			get{return tau;}
		}
		
		public double StandardDeviation
		{
			get{return z;}
		}
		
		public double Probability
		{
			get{return prob;}
		}
		
		public void kendl1(double[] data1,double[] data2,ulong n)
		{
			Erfcc erfc=new Erfcc();
			ulong n2=0,n1=0,j;
			long iss=0;
			ulong k;
			double aa,a1,a2;
			double svar;
			
			for(k=1;k<n;k++)
			{
				for(j=k+1;j<=n;j++)
				{
					a1=data1[k-1]-data1[j-1];
					a2=data2[k-1]-data2[j-1];
					aa=a1*a2;
					// A pair tied in both sets counts nowhere, while a pair tied in only one set
					// adds to the untied set's count, so n1 and n2 can differ.
					if(aa!=0.0)
					{
						++n1;
						++n2;
						if(aa > 0.0)
							++iss;
						else
							--iss;
					}
					else
					{
						if(a1!=0.0) ++n1;
						if(a2!=0.0) ++n2;
					}
				}
			}
			// If every pair is tied in one set, n1 or n2 is zero and tau comes out NaN or
			// infinite.
			tau=iss/(Math.Sqrt(n1)*Math.Sqrt(n2));
			svar=(4.0*n+10.0)/(9.0*n*(n-1.0));
			z=tau/Math.Sqrt(svar);
			prob=erfc.erfcc(Math.Abs(z)/1.4142136);
		}
	}
}
