/*
 * Takes one adaptive step from X. For column k, Mmid integrates across h with nseq[k-1] substeps,
 * and Pzextr extrapolates those results in (h/nseq)^2 into y and the error estimate yerr. It adds
 * columns or shrinks h until the scaled error passes, then chooses the order and step for the next
 * call. The work tables, kopt, kmax, first, and the last xnew and hnext live in the instance, so
 * one instance should carry consecutive steps. Callers set X first and read X, Hdid and Hnext
 * afterwards.
 */
using System;
using System.Windows.Forms;
namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	class Bsstep
	{


        private int KMAXX = 8;
        /// <summary>
        /// Each reduction factor red is clamped to [REDMAX, REDMIN], that is 1e-5 to 0.7, and
        /// SCALMX keeps the next step at most h/0.1.
        /// </summary>
        private double SAFE1=0.25,SAFE2=0.7,REDMAX=1.0e-5,REDMIN=0.7,TINY=1.0e-30,SCALMX=0.1;
				
            double[] a = new double[9];
			double[,] alf = new double[8,8];
	        int[] nseq = new int[]{ 2,4,6,8,10,12,14,16,18 };
				
				int kmax,kopt;
				double xnew,xx,hdid,hnext;
				
				double epsold = -1.0;
				bool first = true;

        public double   X
        {
            get { return xx; }
            set { xx = value; }
        }

        public double Hdid
        {
            get { return hdid; }
        }

        public double Hnext
        {
            get { return hnext; }
        }

        public void bsstep(double[] y, double[] dydx, int nv, double htry, double eps, double[] yscal, Function.DoubleDoubleAToDoubleA derivs)
        {
            Mmid mm=new Mmid(nv);
            Pzextr pe=new Pzextr();
            double[,] d = new double[nv, KMAXX];
            double[] x = new double[KMAXX];


            int i,iq,k,kk,km=0;
			int reduct;
            double eps1, e, errmax=0.0, fact, w;
            double   wrkmn, h, red=0.0, scale=0.0;
			double[] yerr,u,yv,ysav;
            u = new double[KMAXX];
            yerr = new double[nv];
            yv = new double[nv];
            ysav = new double[nv];

            bool exitflag = false;
									
			// The tables depend only on eps. epsold starts at -1, so the first call builds them,
			// and the -1e29 sentinels force the order reset below.
			if (eps != epsold) {
				hnext = xnew = -1.0e29; 
				eps1=SAFE1*eps; 
				a[0] = nseq[0] + 1; 
				// a[k] is cumulative work: a[0]=3, a[1]=3+4=7, a[2]=7+6=13.
				for (k=1;k<=KMAXX;k++) a[k]=a[k-1]+nseq[k]; 
				for (iq=2;iq<=KMAXX;iq++) { 
					for (k=1;k<iq;k++) 
						alf[k-1,iq-1]=Math.Pow(eps1,((a[k]-a[iq])/((a[iq]-
					a[0]+1.0)*(2*k+1)))); 
				} 

				epsold=eps; 
				for (kopt=2;kopt<KMAXX;kopt++) if (a[kopt] > a[kopt-1]*alf[kopt-2,kopt-1]) break; 

				kmax=kopt; 
			} 

			h=htry; 
			for (i=0;i<nv;i++) ysav[i]=y[i]; 
			// A call that does not continue the previous step, because x moved or h changed,
			// restarts at order kmax.
			if (xx != xnew || h != hnext) {first=true;kopt=kmax;}  

			reduct = 0;
			for (;;) {
				for (k=1;k<=kmax;k++) { 
					xnew=xx+h; 
					if (xnew == xx)
                    try
                    {
                        throw new Exception(); 
                    }
                    catch (Exception)
                    {

                        MessageBox.Show("step size underflow in bsstep", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
                        throw;
                   };
					mm.mmid(ysav,dydx,nv,xx,h,nseq[k-1],derivs); 
					
					yv=mm.Yout;
					e=h/nseq[k-1]; 
					e*=e;
					// e is the squared substep: h=0.8 with nseq 4 gives e=0.04.
					pe.pzextr(k,e,yv,y,yerr,d,x); 

					if (k != 1) { 
						errmax=TINY; 
						for (i=0;i<nv;i++) errmax=Math.Max(errmax,Math.Abs(yerr[i]/yscal[i])); 
						errmax /= eps; 
						km=k-1;  
						// 1/u[km-1] estimates the step change that column km would need to meet
						// eps.
						u[km-1]=Math.Pow(errmax/SAFE1,1.0/(2*km+1));
					} 
			
					if (k != 1 && (k >= kopt-1 || first)) {  
						if (errmax < 1.0) { 
							exitflag=true; 
							break; 
						} 
						if (k == kmax || k == kopt+1) { 
							red=SAFE2/u[km-1]; 
							break; 
						} else if (k == kopt && alf[kopt-2,kopt-1] < u[km-1]) { 
							red=1.0/u[km-1]; 
							break; 
						} else if (kopt == kmax && alf[km-1,kmax-2] < u[km-1]) { 
							red=alf[km-1,kmax-2]*SAFE2/u[km-1]; 
							break; 
						} else if (alf[km-1,kopt-1] < u[km-1]) { 
							red=alf[km-1,kopt-2]/u[km-1];  
							break; 
						} 
					} 
				} 

				if (exitflag) break; 

				red=Math.Min(red,REDMIN); 
				red=Math.Max(red,REDMAX); 
				h *= red; 
				reduct=1;  
			} 
			xx=xnew; 
			hdid=h; 
			first=false; 
			wrkmn=1.0e35;
			// The next order minimises work per unit step, a[kk]*max(u,SCALMX).
			for (kk=1;kk<=km;kk++) {
				fact=Math.Max(u[kk-1],SCALMX);
                w = fact * a[kk];
				if (w < wrkmn) { 
					scale=fact; 
					wrkmn=w; 
					kopt=kk+1; 
				} 
			}

			hnext=h/scale; 
			// A further order increase is tried only when h was never reduced during this step.
			if (kopt >= k && kopt != kmax && reduct == 0) {   
				fact=Math.Max(scale/alf[kopt-2,kopt-1],SCALMX); 
				if (a[kopt]*fact <= wrkmn) { 
					hnext=h/fact; 
					kopt++; 
				} 
			} 
		}
	}
}
