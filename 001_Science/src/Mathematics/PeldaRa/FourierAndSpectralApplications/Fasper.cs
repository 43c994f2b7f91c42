/*
 * Computes a periodogram of unevenly spaced samples (x, y) at nout evenly spaced frequencies.
 * Centered y values, and unit weights at doubled positions, are spread onto power-of-two grids wk1
 * and wk2, which Realft then transforms. Afterwards the first nout slots of wk1 and wk2 hold
 * frequencies and normalized powers, Jmax holds the peak's 0-based index and Probability holds the
 * peak's significance estimate.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;
using Science.Mathematics.PeldaRa.FourierAndSpectralApplications;
using Science.Mathematics.PeldaRa.FastFourierTransform;
using Science.Mathematics.PeldaRa.StatisticalDescriptionOfData;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	class Fasper
	{
		private int nout;
		public int Nout
		{
			get { return nout; }
		}
		private int jmax;
		public int Jmax
		{
			get { return jmax; }
		}
		private double prob;
		public double Probability
		{
			get { return prob; }
		}
		private int MACC = 4;
		public Fasper()
		{
		}
		public void fasper(double[] x, double[] y, ulong n,
			double ofac, double hifac, double[] wk1, double[] wk2, ulong nwk)
		{
			Avevar a = new Avevar();
			Realft rf = new Realft();
			Spread s = new Spread();
			ulong j,k,nfreqt,nfreq,ndim;
			double ave,ck,ckk,cterm,cwt,den=0.0,df,effm,expy,fac,fndim,hc2wt;
			double hs2wt,hypo,pmax,sterm,swt,var,xdif,xmax,xmin;
			// Convert rounds to nearest. For example, n=100, ofac=4 and hifac=1 give nout=200 and
			// ndim=1600, so nfreq doubles from 64 to 2048 and the workspaces need 4096 entries.
			this.nout = Convert.ToInt32(0.5*ofac*hifac*n);
			ndim= Convert.ToUInt64(ofac*hifac*n*MACC);
			nfreqt = ndim;
			nfreq=64;
			while (nfreq < nfreqt) nfreq <<= 1;
			ndim=nfreq << 1;
			if (ndim > nwk) 
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show
						("workspaces too small in fasper",
						"Invalid method",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			}
			a.avevar(y,n);
			ave=a.Average;
			var = a.Variance;
			if (var == 0.0) 
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show
						("zero variance in fasper",
						"Invalid method",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			}
			xmin=x[0];
			xmax=xmin;
			for (j=1; j<n; j++) 
			{
				if (x[j] < xmin) xmin=x[j];
				if (x[j] > xmax) xmax=x[j];
			}
			xdif=xmax-xmin;
			for (j=0; j<ndim; j++) wk1[j]=wk2[j]=0.0;
			// fac maps the x range, widened by ofac, onto the ndim grid, and positions past the
			// end wrap around by subtracting ndim; ckk takes twice ck before ck is raised by one.
			fac=ndim/(xdif*ofac);
			fndim = ndim;
			for (j=0; j<n; j++) 
			{
				ck=(x[j]-xmin)*fac;
				while (ck >= fndim) ck -= fndim;
				ckk=2.0*(ck++);
				while (ckk >= fndim) ckk -= fndim;
				ckk++;
				s.spread(y[j]-ave,wk1,ndim,ck,MACC);
				s.spread(1.0,wk2,ndim,ckk,MACC);
			}
			rf.realft(wk1,ndim,1);
			rf.realft(wk2,ndim,1);
			df=1.0/(xdif*ofac);
			pmax = -(1.0);
			// For frequency j+1, the transformed pair at 0-based indices k-1 and k (2j+2 and 2j+3)
			// is read, so writes to index j never overtake later reads.
			k=3;
			for (j=0; j<(ulong)nout; j++, k+=2) 
			{
				hypo=Math.Sqrt(wk2[k-1]*wk2[k-1]+wk2[k]*wk2[k]);
				hc2wt=0.5*wk2[k-1]/hypo;
				hs2wt=0.5*wk2[k]/hypo;
				cwt=Math.Sqrt(0.5+hc2wt);
				swt=Math.Sign(hs2wt)*(Math.Sqrt(0.5-hc2wt));
				den=0.5*n+hc2wt*wk2[k-1]+hs2wt*wk2[k];
				cterm=(cwt*wk1[k-1]+swt*wk1[k])*(cwt*wk1[k-1]+swt*wk1[k])/den;
				sterm=(cwt*wk1[k]-swt*wk1[k-1])*(cwt*wk1[k]-swt*wk1[k-1])/(n-den);
				wk1[j]=(j+1)*df;
				wk2[j]=(cterm+sterm)/(2.0*var);
				if (wk2[j] > pmax) pmax=wk2[(jmax=(int)(j+1))-1];
			}
			expy=Math.Exp(-pmax);
			// A product below 0.01 is used as is; otherwise it becomes 1-(1-exp(-pmax))^effm.
			effm=2.0*nout/ofac;
			prob=effm*expy;
			if (prob > 0.01) prob=1.0-Math.Pow(1.0-expy,effm);
			jmax--;
		}
	}
}
