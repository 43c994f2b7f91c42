using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Bessik
	{

        private double EPS=1.0e-16;
		private double FPMIN=1.0e-30;
		private int MAXIT=10000;
		private double XMIN=2.0;
		private double PI=3.141592653589793;

        private double ri, rk, rip, rkp;

        public double I
        {
            get { return ri; }
        }

        public double K
        {
            get { return rk; }
        }

        public double IDerivative
        {
            get { return rip; }
        }

        public double KDerivative
        {
            get { return rkp; }
        }

		public Bessik() { }
		public void bessik(double x, double xnu)
		{
            Beschb cheb=new Beschb();	
			int i,l,nl; 
			double a,a1,b,c,d,del,del1,delh,dels,e,eval1,fact,fact2, 
				ff,h,p,pimu,q,q1,q2,qnew,
				ril,ril1,rimu,rip1,ripl,ritemp,rk1,rkmu,rkmup,rktemp, 
				s,sum,sum1,x2,xi,xi2,xmu,xmu2;

            // Each failed check shows a message but does not rethrow, so the computation continues
            // with the values it has.
            if (x <= 0.0 || xnu < 0.0)
                try
                {
                    throw new Exception(); 
                }
                catch (Exception)
                {

                    MessageBox.Show("bad arguments in bessik", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
               };
			// xnu=2.7 gives nl=3 and xmu=-0.3.
			nl= (int) (xnu+0.5);
			xmu=xnu-nl;
			xmu2=xmu*xmu;
			xi=1.0/x;
			xi2=2.0*xi;
			h=xnu*xi;
			if (h < FPMIN) h=FPMIN;
			b=xi2*xnu;
			d=0.0;
			c=h;
			// The ratios c and d are updated until the factor del is within EPS of 1; h ends as
			// I'/I at xnu.
			for (i=1;i<=MAXIT;i++) {
				b += xi2;
				d=1.0/(b+d); 
				c=b+1.0/c; 
				del=c*d;
				h=del*h; 
				if (System.Math.Abs(del-1.0) < EPS) break;
			}

			if (i > MAXIT)
                try
                {
                    throw new Exception(); 
                }
                catch (Exception)
                {

                    MessageBox.Show("x too large in bessik; try asymptotic expansion", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
               };
			// The recurrence starts from the arbitrary value FPMIN. Only ratios matter, and ril1
			// and rip1 keep the start for rescaling.
			ril=FPMIN; 
			ripl=h*ril; 
			ril1=ril; 
			rip1=ripl; 
			fact=xnu*xi; 
			for (l=nl;l>=1;l--) { 
				ritemp=fact*ril+ripl;
				fact -= xi;
				ripl=fact*ritemp+ril;
				ril=ritemp;
			}

			eval1=ripl/ril;
			if (x < XMIN) {
				x2=0.5*x; 
				pimu=PI*xmu; 
				// pimu/sin(pimu) and sinh(e)/e are replaced by their limit 1 when the argument is
				// under EPS.
				fact = (System.Math.Abs(pimu) < EPS ? 1.0 : pimu/System.Math.Sin(pimu));
				d=-System.Math.Log(x2);
				e=xmu*d;
				fact2 = (System.Math.Abs(e) < EPS ? 1.0 : Math.Sinh(e)/e);
				cheb.beschb(xmu);
				ff=fact*(cheb.Gam1*Math.Cosh(e)+cheb.Gam2*fact2*d);
				sum=ff;
				e=Math.Exp(e);
				p=0.5*e/cheb.Gampl;
				q=0.5/(e*cheb.Gammi);
				c=1.0; d=x2*x2; 
				sum1=p;
				// sum gives K at xmu, and sum1 times 2/x gives K at xmu+1. Terms stop once they
				// fall below EPS relative to sum.
				for (i=1;i<=MAXIT;i++) {
					ff=(i*ff+p+q)/(i*i-xmu2);
					c *= (d/i); 
					p /= (i-xmu);
					q /= (i+xmu); 
					del=c*ff; 
					sum += del;
					del1=c*(p-i*ff); 
					sum1 += del1;
					if (System.Math.Abs(del) < System.Math.Abs(sum)*EPS) 
						break;	
				}
				
				if (i > MAXIT)
                try
                {
                    throw new Exception(); 
                }
                catch (Exception)
                {

                    MessageBox.Show("bessk series failed to converge", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
               };
				rkmu=sum; 
				rk1=sum1*xi2; 
				} 
			else 
			{
				b=2.0*(1.0+x);
				d=1.0/b; 
				delh=d; 
				h=delh; 
				q1=0.0; 
				q2=1.0; 
				a1=0.25-xmu2; 
				q=c=a1; 
				a= -a1;
				s=1.0+q*delh;

				for (i=2;i<=MAXIT;i++) 
				{
					a -= 2*(i-1);
					c = -a*c/i;
					qnew=(q1-b*q2)/a;
					q1=q2;
					q2=qnew; 
					q += c*qnew; 
					b += 2.0;
					d=1.0/(b+a*d); 
					delh=(b*d-1.0)*delh; 
					h += delh; 
					dels=q*delh; 
					s += dels; 
					if (Math.Abs(dels/s) < EPS) break; 
				}
				if (i > MAXIT)
                try
                {
                    throw new Exception(); 
                }
                catch (Exception)
                {

                    MessageBox.Show("bessik: failure to converge in cf2", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
               };
					
				h=a1*h; 
				// s normalises the second continued fraction, giving K at xmu as
				// sqrt(pi/(2x))·e^(−x)/s.
				rkmu=Math.Sqrt(PI/(2.0*x))*Math.Exp(-x)/s; 
				rk1=rkmu*(xmu+x+0.5-h)*xi; 
			};

			rkmup=xmu*xi*rkmu-rk1; 
			// From the Wronskian I·K' − I'·K = −1/x with I'/I = eval1, I = (1/x)/(eval1·K − K').
			rimu=xi/(eval1*rkmu-rkmup); 
			ri=rimu*ril1/ril; 
			rip=rimu*rip1/ril;
			// The recurrence K(m+1) = 2m/x·K(m) + K(m−1) runs nl times; for xnu=2.7 it ends at K
			// of 2.7 and 3.7.
			for (i=1;i<=nl;i++) {
				rktemp=(xmu+i)*xi2*rk1+rkmu;
				rkmu=rk1;
				rk1=rktemp;
			}

			rk=rkmu; 
			// K' follows from K'(nu) = (nu/x)·K(nu) − K(nu+1).
			rkp=xnu*xi*rkmu-rk1;
		}
	}
}
