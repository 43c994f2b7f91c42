using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa3.SortingAndSelection;
using Science.Mathematics.PeldaRa3.RandomNumbers;

namespace Science.Mathematics.PeldaRa3.ClassificationAndInference
{
	public class Svm  // supports predictions from training data
	{
		private Svmgenkernel gker;
		private int m;       //      number of examples
		private int fnz;     //      index to first nonzero alpha
		private int fub;     //      index to first upper bound alpha

		private int niter;   //    number of Gauss-Seidel iterations to carry out
		private double[] alph;    //    coefficients of kernel expansion
		private double[] alphold; //   old copy of alph for swap error estimate
		Ran ran=new Ran(21);
		private bool alphinit;   //   catches first call to relax

		private double dalph;    //    L2 error change on last iteration

		private void SWAP(ref int a,ref int b) { int dum=a; a=b; b=dum; }

		public Svm(Svmgenkernel inker)     //    constructor
		{
			gker = inker; m=gker.y.Length;
			alph=new double[m]; alphold=new double[m];

			alphinit=false;
		}
	// members
		public double relax(double lambda,double om)     // relax the dual
		{
//	for initialization
			int i,j,k,idx,iter;
			double sum;
			double[] sumacc;
//	for sorting stuff
			Indexx idp=new Indexx();

			sumacc=new double[m];
			// alph is kept between calls, so each relax call continues the last one's solution.
			if(!alphinit)
			{
				for(j=0;j<m;j++) alph[j]=0.0;   // alpha=0 start
				alphinit=true;
			}
			for(j=0;j<m;j++) alphold[j]=alph[j];

//	find which alpha's are nonzero
			idp.index(alph,alph.Length);
			// After the index sort, the zero alphas come first (the clamp keeps alph at zero or
			// above), and fnz counts them.
			for(fnz=0;fnz<m;fnz++)
				if(alph[idp.indx[fnz]]!=0.0) break;
			for(j=fnz;j<m-2;j++)    // shuffle indices above fnz
			{
				// The random order of the Gauss-Seidel sweep lowers the bias from a fixed order.
				// The fixed seed makes runs repeatable.
				k=j+(int)(ran.int32()%(m-j));
				SWAP(ref idp.indx[j],ref idp.indx[k]);
			}
//	GS-iterate once through all elements of alpha
			for(j=0;j<m;j++)
			{
				i=idp.indx[j];
				sum=0.0;
				for(k=fnz;k<m;k++) // iterate over nonzero alpha's
				{
					idx=idp.indx[k];
					// The +1.0 added to each kernel value takes the place of a separate bias term.
					sum += (gker.ker[i,idx]+1.0)*gker.y[idx]*alph[idx];
				}
//	Gauss-Seidel
				alph[i] = alph[i] - om/(gker.ker[i,i]+1.0)*(gker.y[i]*sum-1.0);
				// Clamping to [0,lambda] keeps each alpha inside the dual box constraint.
				alph[i] = Math.Max(0.0,Math.Min(lambda,alph[i]));
				// A zero alpha that has just become nonzero is moved into the nonzero block by
				// shrinking fnz, so later rows in this sweep include it in their sums.
				if(j<fnz && alph[i] != 0.0) SWAP(ref idp.indx[--fnz],ref idp.indx[j]);
			}

//	GS iterate afterwards between fnz and fub only
//	check alphas for zero or at limits again
			idp=new Indexx();
			idp.index(alph,alph.Length);
			for(fnz=0;fnz<m;fnz++)
				if(alph[idp.indx[fnz]]!=0.0) break;
			// Indices fub..m-1 hold alphas that sit exactly at lambda. These stay fixed in the
			// fast loop, and their contribution is summed once into sumacc.
			for(fub=fnz;fub<m;fub++)
				if(alph[idp.indx[fub]]==lambda) break;

			for(j=fnz;j<fub-2;j++)    // shuffle indices indx[fnz:fub]
			{
				k=j+(int)(ran.int32()%(fub-j));
				SWAP(ref idp.indx[j],ref idp.indx[k]);
			}
			for(j=fnz;j<fub;j++)      // start with small nnz subset
			{
				i=idp.indx[j];
				sum=0.0;
				for(k=fub;k<m;k++) // iterate over alpha's at limiting value
				{
					idx=idp.indx[k];
					sum += (gker.ker[i,idx]+1.0)*gker.y[idx]*alph[idx];
				}
//	Initialize sumacc[j]=sum over limiting subset of alphs of K(:,x)*alpha_i
				sumacc[j]=sum;
			}

			// Example: m=100, fnz=50, fub=60 gives 0.5*101*51/121 ≈ 21 passes. A small free set
			// gets more passes because each pass costs less.
			niter=Math.Max((int)(0.5*(m+1)*(m-fnz+1)/((fub-fnz+1)*(fub-fnz+1))),1);

//	high-speed optimization loop
			for(iter=0;iter<niter;iter++)// do Gauss-Seidel niter times
			{
				for(j=fnz;j<fub;j++) // iterate over nonlimit alpha
				{
					i=idp.indx[j];
					sum=sumacc[j];
					for(k=fnz;k<fub;k++) // iterate over nonzero nonlimit alpha's
					{
						idx=idp.indx[k];
						sum += (gker.ker[i,idx]+1.0)*gker.y[idx]*alph[idx];
					}
//	Gauss-Seidel
					alph[i]=alph[i]-om/(gker.ker[i,i]+1.0)*(gker.y[i]*sum-1.0);
					alph[i] = Math.Max(0.0,Math.Min(lambda,alph[i]));
				}
			}
			dalph=0.0;
			for(j=0;j<m;j++) dalph += (alph[j]-alphold[j])*(alph[j]-alphold[j]);

			// This is the L2 change in alph over this call, for the caller to test for
			// convergence.
			return Math.Sqrt(dalph);
		}
	
		public double predict(int k)   // predict from training data
		{
			double tot=0.0;
			// The sign of the result gives the predicted class of training example k.
			for(int i=0;i<m;i++) tot += alph[i]*gker.y[i]*(gker.ker[i,k]+1.0);
			return tot;
		}
		public double predict(double[] x)   // predict from any input data
		{
			double tot=0.0;
			for(int i=0;i<m;i++) tot += alph[i]*gker.y[i]*(gker.kernel(i,x)+1.0);
			return tot;
		}
	} // end class
}
