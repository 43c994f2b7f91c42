using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	internal class Memcof
	{
		double xms;
		public Memcof()
		{
		}
		public double MeanSquareDiscrepancy{get{return xms;}}
		public void memcof(double[] data,int n,int m,double[] d)
		//Given a real vector of data[1..n], and given m, this routine returns m linear prediction coefficients d[1..m], and also 
		//returns, as the variable xms, the mean square discrepancy.
{
	int k,j,i;
	double p=0.0;
	double[] wk1, wk2, wkm;
	wk1=new double[n];
	wk2=new double[n];
	wkm=new double[n];
	// xms starts as the mean square of the data and shrinks by (1-d^2) with each order.
	for (j=0;j<n;j++) p += data[j]*data[j];
	xms=p/n;
	wk1[0]=data[0];
	// Needs n of at least 2.
	wk2[n-2]=data[n-1];
	for (j=1;j<n-1;j++) {
		wk1[j]=data[j];
		wk2[j-1]=data[j];
	}
	for (k=0;k<m;k++) { //Loop over all degrees.
		double num=0.0,denom=0.0; 
		for (j=0;j<n-k-1;j++) { //Eqs.(13.7.6) and (13.7.7).
			num += wk1[j]*wk2[j];
			denom += wk1[j]*wk1[j]+wk2[j]*wk2[j];
		}
		// Burg estimate of the reflection coefficient for order k.
		d[k]=2.0*num/denom;
		xms *= (1.0-d[k]*d[k]);
		for (i=0;i<k;i++)
			d[i]=wkm[i]-d[k]*wkm[k-i-1]; //Eq.(13.8.9).
		// Normal exit; the message after the loop is reached only when m is zero or less.
		if (k == m-1) {
			return;
			}
		// Coefficients of this order are saved before the next order overwrites d.
		for (i=0;i<=k;i++) wkm[i]=d[i];
		for (j=0;j<n-k-2;j++) {
			wk1[j] -= wkm[k]*wk2[j]; 
			wk2[j]=wk2[j+1]-wkm[k]*wk1[j+1];
		}
	}
	try{
			throw new Exception();   
		}
		catch (Exception e)
		{
			MessageBox.Show("never get here in memcof.","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
		}
}
	}
}
