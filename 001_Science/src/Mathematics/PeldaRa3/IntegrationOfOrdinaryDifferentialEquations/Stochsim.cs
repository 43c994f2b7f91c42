/*
 * Two integrators. Stochsim runs an exact stochastic simulation of three reactions among four
 * species. describereactions fixes the rate constants and tables, the constructor turns them into
 * sparse change and dependency columns, and each step call draws a waiting time, picks a reaction
 * by rate, applies it to s and re-rates only the affected reactions. StepperStoerm is an adaptive
 * extrapolation stepper for second-order systems. Its step calls dy with finer substep counts,
 * extrapolates with polyextr, tests the error and picks the next order and step size;
 * prepare_dense and dense_interp build the polynomial that dense_out evaluates.
 */
using System;
using System.Windows.Forms;
using NR = Science.Mathematics.PeldaRa;
using NR1=Science.Mathematics.PeldaRa3;
using Science.Mathematics.PeldaRa3.RandomNumbers;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using Science.Mathematics.PeldaRa;
// See 16.3.3

namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
	public class Stochsim
	{
		/// <summary>
		/// Species counts, indexed like the rows of instate and outstate; the constructor keeps the
		/// caller's array, so steps change it in place.
		/// </summary>
		public double[] s;
		/// <summary>
		/// Current rate of each reaction; asum is their running total, updated incrementally in
		/// step.
		/// </summary>
		double[] a;
		Function.ToLastType<double>[] dispatch;
		double[,] instate,outstate;
		NRsparseCol[] outchg;
		NRsparseCol[] depend;
		/// <summary>
		/// Order in which step scans reactions; a reaction chosen at position ff moves one place
		/// forward, so frequently firing ones are reached after fewer additions.
		/// </summary>
		int[] pr;
		public double t;
		double asum;
		Ran ran;

//		Now supply the model specific members.

		double k0;
		double k1;
		double k2;

		private double rate0()					// A + B -> ?
		{
			return k0 * s[0] * s[1];
		}
		
		private double rate1()					// B + C -> ?
		{
			return k1 * s[1] * s[2];
		}
		
		private double rate2()					// C -> ?
		{			
			return k2 * s[2];
		}

		int mm=3;
		int nn=4;
										//Parameters are set to:
		void describereactions()		//	monomer binding k0=0.01	
		{								//	dimer release k1=0.1
										//	trimer release k2=1.0	
			k0=0.01;
			k1=0.1;
			k2=1.0;

			// instate[l,n] is nonzero when species l enters the rate of reaction n; outstate[l,m]
			// is the net change of species l when reaction m fires, e.g. reaction 0 takes one from
			// species 0 and adds one to species 1.
			instate=new double[nn,mm];
			instate[0,0]=1;
			instate[1,0]=1;
			instate[1,1]=1;
			instate[2,1]=1;
			instate[2,2]=1;

			outstate=new double[nn,mm];
			outstate[0,0]=-1;
			outstate[1,0]=1;
			outstate[1,1]=-1;
			outstate[2,1]=1;
			outstate[2,2]=-1;
			outstate[3,2]=1;

			// Entry n must compute the rate of reaction n from s, matching column n of both
			// tables.
			dispatch=new Function.ToLastType<double>[3];
			dispatch[0]=new Function.ToLastType<double>(rate0);
			dispatch[1]=new Function.ToLastType<double>(rate1);
			dispatch[2]=new Function.ToLastType<double>(rate2);
		}

		public Stochsim(double[] sinit,int seed)
		{
			s=sinit;
			a=new double[mm];
			outchg=new NRsparseCol[mm];
			for(int i=0; i<mm; i++) outchg[i]=new NRsparseCol();
			depend=new NRsparseCol[mm];
			for(int i=0; i<mm; i++) depend[i]=new NRsparseCol();
			pr=new int[mm];
			t=0;
			asum=0;
			ran=new Ran((ulong)seed);
			describereactions();

			// Each column of outstate becomes one sparse column, so outchg[m] lists only the
			// species that reaction m changes.
			sparmatfill(outchg,outstate);	// Overall changes. sparmat is a set of column vectors.

			// Jump only to reactions that could cause a change via a direct depedency.
			// Not all reactions are possible.
			
			int n,m,l;
			bool isdep;
			double[,] mat=new double[mm,mm];
			// mat[n,m] is 1 when reaction m changes a species that reaction n's rate reads; stored
			// by columns, depend[m] lists the rates to recompute after m fires, here
			// depend[0]={0,1}, depend[1]={0,1,2}, depend[2]={1,2}.
			for(n=0; n<mm; n++)						//For each column.
				for(m=0; m<mm; m++)					//For every element in the column.
				{									//Can l appear on the left of m? If a left hand side has 
					isdep=false;					//compontents that do not appear in the right hand side
					for(l=0; l<nn; l++) 			//or vice versa it cannot be dependent.
						isdep |= instate[l,n] != 0 && outstate[l,m] != 0;

					if(isdep) mat[n,m]=1;
					else mat[n,m]=0;
				}

			sparmatfill(depend,mat);

			// Starts pr in identity order and asum as the sum of all initial rates; step relies on
			// both.
			for(n=0; n<mm; n++)							// Intial calculation of jump function vals.
			{
				pr[n]=n;
				a[n]=dispatch[n]();
				asum+=a[n];
			}
		}

		public double step()
		{
			double r1,r2,tau,thresh;
			int ff=0,index=0;

			// With every rate zero no reaction can fire; doubling t is all the call does, and s
			// stays unchanged.
			if(asum == 0.0)								//Absorbing state.
			{
				t *= 2.0;								//Return a large time only.
				return t;
			}

			r1=ran.doub();
			// Waiting time is exponential with mean 1/asum; e.g. asum=2 and r1=0.5 give
			// tau=0.693/2≈0.347.
			tau=(-Math.Log(r1))/asum;
													//Choose reaction.
			r2=ran.doub();
			// Walks rates in pr order until the running sum reaches r2*asum: rates {1,3,0.5}, asum
			// 4.5, r2=0.5 give thresh 2.25, ss goes 1 then 4, so reaction 1 fires and pr becomes
			// 1,0,2.
			thresh=r2*asum;
			double ss=a[pr[0]];

			while(ss < thresh) ss+=a[pr[++ff]];			// Use those relevant and reorder the matrix.

			index=pr[ff];
			if(ff != 0) Function.SWAP(ref pr[ff],ref pr[ff-1]);
			// When the scan reached the last entry, ss is the full sum of the rates, so it
			// replaces asum.
			if(ff == mm-1) asum=ss;
			
													//Update concentrations.
			int imm=outchg[index].nvals;
			for(int i=0;i<imm;i++)
			{
				ff=outchg[index].row_ind[i];
				s[ff] += outchg[index].val[i];
			}

													//Update dependent jump functions.
			imm=depend[index].nvals;
			// Only rates listed in depend[index] can have changed; each is recomputed and asum
			// adjusted by the difference.
			for(int i=0;i<imm;i++)
			{
				ff=depend[index].row_ind[i];
			
				double anew=dispatch[ff]();
				asum += anew-a[ff];
				a[ff]=anew;
			}
			// asum otherwise accumulates rounding from incremental updates; when t*asum is below
			// 0.1, early in a run or when rates are small, it is summed afresh.
			if(t*asum < 0.1)
			{
				asum=0;
				for(int i=0; i<mm; i++) 
					asum+=a[i];							//Recalculate asum.
			}

													//Update clock.
			return t += tau;
		}

		/// <summary>
		/// Converts each column l of fullmat into sparmat[l]: nonzeros are counted first to size
		/// it, then their row numbers and values are stored in row order. A column-count mismatch
		/// only shows a message box.
		/// </summary>
		void sparmatfill(NRsparseCol[] sparmat,double[,] fullmat)
		{
			if(sparmat.Length != fullmat.GetLength(1))
			{
				try{
					throw new Exception();
				}
				catch(Exception)
				{System.Windows.Forms.MessageBox.Show("bad sizes", "Invalid method",MessageBoxButtons.OK, MessageBoxIcon.Error);}
			}

			int n=fullmat.GetLength(0),m=fullmat.GetLength(1);
			int i,j;
			for(int l=0;l<m;l++)
			{
				for(j=i=0; i<n; i++) if(fullmat[i,l] != 0) j++;
				sparmat[l].resize(n,j);
				for(j=i=0; i<n; i++) if(fullmat[i,l] != 0)
									 {
										 sparmat[l].row_ind[j]=i;
										 sparmat[l].val[j++]=fullmat[i,l];
									 }
			}
		}
	}


	/// <summary>
	/// The state has n entries: positions in the first half, their first derivatives in the second;
	/// the first half of what derivs returns is used as second derivatives.
	/// </summary>
	public class StepperStoerm : StepperBase
	{
		int k_targ;
		int []nseq;
		int []cost;
		double [,]table;
		double [] dydxnew;
		int mu;
		double [,]coeff;
		double [] errfac;
		double [,]ysave;
		double [,]fsave;
		double [] dens;
		double [,]ysavep;
		bool forward;

		int KMAXX=8;
		int IMAXX= 9;
		bool first_step=true;
		bool last_step=false;
		bool reject=false;
		bool prev_reject=false;

		public StepperStoerm(int nvar) : base(nvar)
		{
			neqn=n/2;

			ysavep=new double[IMAXX,n/2];

			nseq=new int[IMAXX];
			cost=new int[IMAXX];
			table=new double[KMAXX,n];
			dydxnew=new double[n];
			coeff=new double[IMAXX,IMAXX];
			errfac=new double[2*IMAXX+2];
			ysave=new double[IMAXX,n];
			fsave=new double[IMAXX*(2*IMAXX+1),n];
			dens=new double[(2*IMAXX+5)*n];

			// With dense output the substep counts are 2,6,10,...; otherwise 2,4,6,.... cost[k]
			// counts derivative calls for columns 0..k, since dy calls derivs nseq/2 times: 2,4,6
			// give 2,4,7.
			if(dense) for(int i=0; i<IMAXX; i++) nseq[i]=4*i+2;
			else for(int i=0; i< IMAXX; i++)     nseq[i]=2*(i+1);

			cost[0]=nseq[0]/2+1;

			for(int i=0; i<KMAXX;i++)
				cost[i+1]=cost[i]+nseq[i+1]/2;

			hnext= -1.0e99;

			// The target column grows with accuracy: rtol=1e-6 gives 0.6*6+0.5=4.1, so k_targ=4,
			// held within 1..KMAXX-1.
			double logfact=-Math.Log10(Math.Max(1.0e-12,rtol))*0.6+0.5;
			k_targ=Math.Max(1,Math.Min(KMAXX-1,(int) logfact));

			for(int k=0; k<IMAXX; k++)
				for(int j=0; j<k; j++)
				{
					// Extrapolation weight for columns k and j; e.g. substep counts 4 and 2 give
					// 1/(4-1)=1/3.
					double ratio=(double)nseq[k]/(double)nseq[j];
					coeff[k,j]=1.0/(ratio*ratio-1.0);
				}

			for(int l=0; l<2*IMAXX+1; l++)
			{
				int lp=l+7;
				double ss=1.5/lp;
				errfac[l]=ss*ss*ss;
				ss=0.5*Math.Sqrt((double) (l+1)/(double) lp);
				for(int j=0; j<=l;j++)
					errfac[l] *= ss/(j+1);
			}
		}

		double SQR(double x)
		{return x*x;}

		public override void step(ref double x, double[] y, double[] dydx, double htry)
		{
			double SAFE1=0.65;
			double SAFE2=0.94;
			double REDMIN=0.02;
			double REDMAX=4.0;

			double FACMIN=0.8;
			double FACMAX=0.9;

			int i;
			double hnew,xnew=0,hx;
			double errmax=0;
			double scale;

			double[] hopt=new double[IMAXX];
			double[] w=new double[IMAXX];w[0]=0.0;
			double[] ss=new double[n];
			double[] yy=new double[n];
			double[] scalev=new double[n];

			hx=htry;
			forward = hx>0.0;

			for(i=0;i<n;i++) ss[i]=y[i];

			// A step other than the hnext suggested last time sets last_step, under which the
			// first column with errmax<=1 is accepted.
			if(hx != hnext && !first_step)
			{
				last_step=true;
			}

			if(reject)
			{
				prev_reject=true;
				last_step=false;
			}

			reject=false;

/**************************************MODPOINT LOOP STARTS HERE***************/
			
			bool firstj=true;
			int k=0;
			hnew=Math.Abs(hx);

			while(true)
			{

			while(firstj || reject)
			{
													//New point only at new stepsize.

				hx= forward ? hnew :-hnew;
				firstj = false;
				reject = false;

				if(Math.Abs(hx) <= Math.Abs(x)*EPS)		//Step size underflow.
				{
					try{
						throw new Exception();
					}
					catch(Exception)
					{System.Windows.Forms.MessageBox.Show("step size underflow in StepperBS", "Invalid method",MessageBoxButtons.OK, MessageBoxIcon.Error); throw;}
				}



				int km=-1;



				for(k=0; k <= k_targ+1; k++)
				{
					dy(x,ss,dydx,hx,k,yy,ref km);			//Take a step.

					// Column 0 goes straight into y and later columns into table[k-1]; polyextr
					// leaves the best extrapolant in y and the next lower one in table[0], whose
					// difference gives errmax.
					if(k==0)								//Store the first estimate in col k=0.
					{for(i=0;i<n;i++)y[i]=yy[i];}
					else for(i=0;i<n;i++) table[k-1,i]=yy[i];

					if(k==0) continue;


												// Evaluate eroors and determine new stepsize.
			
					polyextr(k,table,y);
				
					double l;

					errmax=0.0;
					for(i=0;i<n;i++)
					{
						scalev[i]=atol+rtol*Math.Max(Math.Abs(ss[i]),Math.Abs(y[i]));
						errmax=errmax+SQR((y[i]-table[0,i])/scalev[i]);
					}
					// RMS of the scaled differences; a value at or below 1 means within tolerance.
					errmax=Math.Sqrt(errmax/(n));

					// Step factor clamped to [fac/REDMAX, 1/fac]; for k=1, fac=0.02^(1/3)≈0.27, so
					// scale lies in about [0.068, 3.68], and errmax=0.65 gives 0.94.
					l=1.0/(2*k+1);
					double fac=Math.Pow(REDMIN,l);
					if(errmax == 0) scale=1.0/fac;
					else
					{
						scale=SAFE2/Math.Pow(errmax/SAFE1,l);
						scale=Math.Max(fac/REDMAX,Math.Min(1.0/fac,scale));
					}

					hopt[k]=Math.Abs(hx*scale);
					w[k]=cost[k]/hopt[k];

					if(((first_step || last_step) && errmax <= 1.0))
					{
						break;
					}

					// One column before the target, a step whose error is too large for the next
					// columns to bring below 1 is rejected early, with a smaller k_targ and step.
					if(k == k_targ-1 && !prev_reject && !first_step && !last_step)
					{
						
						if(errmax <= 1.0)
						{
							break;
						}
						else if( errmax > SQR(nseq[k_targ]*nseq[k_targ+1]/(nseq[0]*nseq[0])))
						{
							reject=true;
							k_targ=k;
							if(k_targ>1 && w[k-1] < FACMIN*w[k])k_targ--;
							hnew=hopt[k_targ];
							break;
						}
					}

					if(k == k_targ)
					{
						if(errmax <= 1.0)
						{
							break;
						}
						else if(errmax > SQR(nseq[k+1]/nseq[0]))
						{
							reject=true;
							if(k_targ>1 && w[k-1] < FACMIN*w[k])k_targ--;
							hnew=hopt[k_targ];
							break;
						}
					}

					if(k==k_targ+1)
					{
						if(errmax >1.0)
						{
							reject=true;
							if(k_targ>1 && w[k_targ-1] < FACMIN*w[k_targ]) k_targ--;
							hnew=hopt[k_targ];
						}
						break;
					}
				}

				if(reject) prev_reject=true;
			} //while

			// Derivative at the new point, returned through dydx for the next step and used by the
			// dense interpolant.
			dydxnew=derivs(x+hx,y);
			if(!dense) break;

			prepare_dense(y,dydx,hx,dydxnew,ss,scalev,k,ref errmax);
			// Step size suggested by the interpolation error; above 10 the step is redone with it.
			xnew=hx/Math.Max( Math.Pow(errmax,1.0/(2*k+3)),0.01);

			if(!(errmax > 10.0)) break;

			hnew=Math.Abs(xnew);
			reject=true;
			prev_reject=true;
			}

			for(i=0;i<n;i++)
			{
				dydx[i]=dydxnew[i];
			}
			xold=x;
			x=x+hx;
			hdid=hx;
			first_step=false;
			
			int kopt;

			// Next column: lower when the previous one was clearly cheaper per unit step, higher
			// (capped at KMAXX-1) when this one was clearly cheaper.
			if(k == 1) kopt=2;
			else if(k <= k_targ)
			{
				kopt=k;
				if(w[k-1] < FACMIN*w[k]) kopt=k-1;
				else if(w[k] < FACMAX*w[k-1]) kopt=Math.Min(k+1,KMAXX-1);
			}
			else
			{
				kopt=k-1;
				if(k>2 && w[k-2] < FACMIN*w[k-1]) kopt=k-2;
				if(w[k] < FACMAX*w[kopt]) kopt=Math.Min(k,KMAXX-1);
			}

			// After a rejection the step may not grow beyond the one just taken.
			if(prev_reject)
			{
				k_targ=Math.Min(kopt,k);
				hnew=Math.Min(Math.Abs(hx),hopt[k_targ]);
				prev_reject=false;
			}
			else 
			{
				if(kopt <= k) hnew=hopt[kopt];
				else
				{
					if(k<k_targ && w[k] < FACMAX*w[k-1])
						hnew=hopt[k]*cost[kopt+1]/cost[k];
					else
						hnew=hopt[k]*cost[kopt]/cost[k];
				}

				k_targ=kopt;
			}

			if(dense) hnew=Math.Min(hnew,Math.Abs(xnew));

			if(forward)hnext=hnew;
			else hnext=-hnew;
		}

		void polyextr(int k,double[,] table,double[] last)
		{
			int n=last.Length;
			for(int j=k-1; j>0;j--)
				for(int l=0;l<n;l++) 
					table[j-1,l]=table[j,l]+coeff[k,j]*(table[j,l]-table[j-1,l]);

			for(int l=0; l<n;l++)
				last[l]=table[0,l]+coeff[k,0]*(table[0,l]-last[l]);
		}

		void dy(double x,double[] y,double[] dydx,double htot,int k,double[] yend,ref int ipt)
		{
			double[] yt=new double[n];
			int nstep=nseq[k];
			double h=htot/nstep;
			double h2=2.0*h;
			int i,nn;

			for(i=0; i<neqn;i++)
			{yt[i]=y[i];
			 nn=neqn+i;
			 yt[nn]=y[nn]+h*dydx[i];
			}

			double xm=x;

			for(int nh=nstep/2, m=1; m<=nh; m++)
			{
				if((dense && m==(nh+1)/2))
				{
					for(i=0; i<neqn; i++)
					{
						ysavep[k,i]=yt[neqn+i];
						ysave[k,i]=yt[i]+h*yt[neqn+i];
					}
				}
				for(i=0; i<neqn;i++) yt[i]+=h2*yt[neqn+i];
				xm+=h2;

				double[] revv=derivs(xm,yt);
				for(i=0; i<n; i++)
					yend[i]=revv[i];
				
				if(dense && Math.Abs(m-(nh+1)/2) < (k+1))
				{
					ipt++;
					for(i=0; i<neqn;i++) fsave[ipt,i]=yend[i];
				}

				if(m==nh)break;

				for(i=0; i < neqn; i++) yt[neqn+i]=yt[neqn+i]+h2*yend[i];
			}


			for(i=0; i<neqn; i++)
			{nn=neqn+i;
			 yend[nn]=yt[nn]+h*yend[i];
			 yend[i]=yt[i];
			}
		}

		void prepare_dense(double[] y,double[] dydx,double h,double[] dydxnew,double[] ysav,double[] scale,
			int k, ref double error)
		{
			double h2=h*h;
			// dens holds blocks of neqn values: start and end positions with h-scaled first and
			// h^2-scaled second derivatives, then the extrapolated midpoint value, its h-scaled
			// derivative and, from block 8, higher midpoint terms from differences of fsave.
			mu=Math.Max(1,2*k-3);
			int i;
			for(i=0; i<neqn; i++)
			{
				dens[i]=ysav[i];
				dens[neqn+i]=h*ysav[neqn+i];
				dens[2*neqn+i]=h2*dydx[i];
				dens[3*neqn+i]=y[i];
				dens[4*neqn+i]=h*y[neqn+i];
				dens[5*neqn+i]=h2*dydxnew[i];
			}

			for(int j=1; j<=k; j++)
			{
				double dblj=nseq[j];
				for(int l=j; l>=1; l--)
				{
					double factor=SQR(dblj/nseq[l-1])-1.0;
					for(i=0;i<neqn; i++)
					{
						ysave[l-1,i]=ysave[l,i]+(ysave[l,i]-ysave[l-1,i])/factor;
						ysavep[l-1,i]=ysavep[l,i]+(ysavep[l,i]-ysavep[l-1,i])/factor;
					}
				}
			}
			for(i=0; i<neqn; i++)
			{
				dens[6*neqn+i]=ysave[0,i];
				dens[7*neqn+i]=h*ysavep[0,i];
			}

			for(int kk=2; kk<=mu; kk++)
			{
				int km=(kk-2)/2;
				int kk2, idx;
				double im4;

				if(kk == 2*km+2)
				{
					if(kk==2)
					{
						for(i=0;i<neqn; i++) ysave[0,i]=0.5*(dydxnew[i]+fsave[0,i]);
						km=1;
					}

					for(int j=km; j<=k; j++)
					{
						im4=0.5*Math.Pow(nseq[j]/2.0,kk-2);
						kk2=j*j+j+kk/2-2;
						for(i=0; i<neqn; i++) ysave[j,i]=(fsave[kk2,i]+fsave[kk2+1,i])*im4;
					}
				}
				else 
				{
					for(int j=km;j<=k; j++)
					{
						im4=Math.Pow(nseq[j]/2.0,kk-2);
						idx=(j)*j+j+km;
						for(i=0; i<neqn; i++) ysave[j,i]=fsave[idx,i]*im4;
					}
				}

				for(int j=km+1; j<=k; j++)
				{
					double dblj=nseq[j];
					double factor;
					for(int l=j; l>=km+1; l--)
					{
						factor=SQR(dblj/nseq[l-1])-1.0;
						for(i=0; i < neqn; i++)
							ysave[l-1,i]=ysave[l,i]+(ysave[l,i]-ysave[l-1,i])/factor;
							
					}
				}
				for(i=0;i<neqn;i++) dens[(kk+6)*neqn+i]=ysave[km,i]*h2;

				if(kk==mu) break;

				for(int j=(kk-1)/2;j<=k;j++)
				{
					int lbeg=j*j+kk-2;
					int lend=(j+1)*(j+1)-1;
					if(kk==2) ++lbeg;
					for(int l=lend; l>=lbeg; l--)
						for(i=0; i<neqn; i++)
							fsave[l,i]=fsave[l,i]-fsave[l-1,i];
					if(kk==2)
						for(i=0; i<neqn; i++)
							fsave[lbeg-1,i]=fsave[lbeg-1,i]-dydx[i];
				}
			}
			dense_interp(dens,mu);
			error=0.0;
			if(mu>=1)
			{
				for(i=0;i<neqn; i++)
					error+=SQR(dens[(mu+6)*neqn+i]/scale[i]);
				// Error of the interpolant from its highest coefficient, scaled like errmax.
				error=Math.Sqrt(error/neqn)*errfac[mu-1];
			}
		}

		public override double dense_out(int i, double x, double h)
		{
			double theta=(x-xold)/h;
			double theta1=1.0-theta;

			int nd=n/2;

			if(i>=nd)
			{
				try{
					throw new Exception();
				}
				catch(Exception)
				{System.Windows.Forms.MessageBox.Show("no dense output for y' in StepperStoerm", "Invalid method",MessageBoxButtons.OK, MessageBoxIcon.Error);}
			}
			// Hermite part from the start and end blocks; for mu>=1 a polynomial in theta-0.5
			// weighted by theta^2(1-theta)^2 is added, leaving end values and slopes unchanged.
			double yinterp=dens[i]+theta*(dens[nd+i]+theta1*(dens[2*nd+i]+theta*(dens[3*nd+i]+theta1*(dens[4*nd+i]*theta+dens[5*nd+i]*theta1))));
			if(mu<0) return yinterp;
			double theta05=theta-0.5;
			double c=dens[nd*(mu+6)+i];
			for(int j=mu;j>0;j--) c=dens[nd*(j+5)+i]+c*theta05/j;
			yinterp+=theta*theta*theta1*theta1*c;
			return yinterp;
		}

		/* Interpolation routine specific to modified midpoint */
		void dense_interp(double[] y,int imit)
		{
			// Rewrites the six end blocks of each component in place as coefficients for
			// dense_out's nested form, then turns the midpoint blocks into correction coefficients
			// by removing what the Hermite part already supplies.
			int n=neqn;
			double y0,y1,yp0,yp1,ypp0,ypp1,ydiff,aspl,bspl,ph0,ph1,ph2,ph3,ph4;
			double []ydif=new double[41];
			for(int mm=0,m=0;mm<n;mm++)
			{
				y0=y[mm];
				y1=y[3*n+mm];
				yp0=y[n+mm];
				yp1=y[4*n+mm];
				ypp0=y[2*n+mm]/2.0;
				ypp1=y[5*n+mm]/2.0;
				ydiff=y1-y0;
				aspl= ydiff-yp0;
				bspl=yp1-ydiff;
				ph0=aspl-ypp0;
				ph1=bspl-aspl;
				ph2=ypp1-bspl;
				ph3=ph1-ph0;
				ph4=ph2-ph1;
				y[n+mm]=ydiff;
				y[2*n+mm]= -aspl;
				y[3*n+mm]= -ph1;
				y[4*n+mm]=ph4;
				y[5*n+mm]=ph3;			// Reordering complete.
				if(imit < 0) continue;

				double ydd=aspl+bspl;
				double ypsum=ph4+ph3;
				double ypdif=ph4-ph3;
				double cona=0.5*(y0+y1+0.25*(-ydd+0.25*ypsum));
				double conb=ydiff+0.25*(aspl-bspl+0.25*ypdif);
				double conc=ydd-0.5*ypsum;
				double cond=6.0*(bspl-aspl)-3.0*ypdif;
				double cone=12.0*ypsum;
				double conf=120.0*ypdif;
																// Compute the polynomial coefs.
				if(imit >= 1)
				{
					ydif[1]=64.0*(y[7*n+mm]-conb);
					if(imit >= 3)
					{
						ydif[3]=64.0*(y[9*n+mm]-cond+ydif[1]*9.0/8.0);
						if(imit >= 5)
						{
							ydif[5]=64.0*(y[11*n+mm]-conf+ydif[3]*15.0/4.0-ydif[1]*90.0);
							for(m=7;m<=imit;m+=2)
							{
								double nevm=m*(m-1)*3.0/16.0;
								double yevm=nevm*(m-2)*(m-3)*4.0;
								double oddm=m*(m-1)*(m-2)*(m-3)*(m-4)*(m-5);
								ydif[m]=64.0*(y[(m+6)*n+mm]+nevm*ydif[m-2]-yevm*ydif[m-4]+oddm*ydif[m-6]);
							}
						}
					}
				}
				ydif[0]=64.0*(y[6*n+mm]-cona);
				if(imit >= 2)
				{
					ydif[2]=64.0*(y[8*n+mm]-conc+ydif[0]*3.0/8.0);
					if(imit >= 4)
					{
						ydif[4]=64.0*(y[10*n+mm]-cone+ydif[2]*9.0/4.0-ydif[0]*18.0);
						for(m=6;m<=imit;m+=2)
						{
							double nevm=m*(m-1)*3.0/16.0;
							double yevm=nevm*(m-2)*(m-3)*4.0;
							double oddm=m*(m-1)*(m-2)*(m-3)*(m-4)*(m-5);
							ydif[m]=64.0*(y[(m+6)*n+mm]+ydif[m-2]*nevm-ydif[m-4]*yevm+ydif[m-6]*oddm);
						}
					}
				} 
			
				for(m=0; m<=imit;m++)
					y[n*(m+6)+mm]=ydif[m];
			}
		}
	}
}
