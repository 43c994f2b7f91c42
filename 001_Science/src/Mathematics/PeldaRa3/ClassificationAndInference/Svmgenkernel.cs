using System;
using System.Windows.Forms;
namespace Science.Mathematics.PeldaRa3.ClassificationAndInference
{
	/// <summary>
	/// Base class for the kernel tables: subclasses set their own fields and then call fill(),
	/// because fill() calls the overridden kernel.
	/// </summary>
	public class Svmgenkernel
	{
		public int m;		//    number of examples
		public int kcalls;	//    number of calls for each kernel element
		public double[,] ker; //   kernel table of size m*m
		public double[] y;	//    classifications
		public double[][] data; //   training data
		public Svmgenkernel(double[] yy, double[][] ddata)
		{
			m=yy.Length;
			kcalls=0;
			ker = new double[m,m];
			y=yy; data=ddata; 
		}
		public virtual double kernel(double[] xi,double [] xj) { return 0.0; }
		public virtual double kernel(int i,double[] xj) { return kernel(data[i],xj); }
		public void fill()        //    fill the kernel table
		{
			int i,j;
			for(i=0;i<m;i++)
				for(j=0;j<=i;j++) ker[j,i]=ker[i,j]=kernel(data[i],data[j]);
		}
	} // end class

	public class Svmlinkernel: Svmgenkernel   //    a linear kernel with shift to origin
	{
		private int n;
		private double[] mu;
		public Svmlinkernel(double[][] ddata, double[] yy) : base(yy, ddata)
		{
			// Every sample must have the length of data[0]; at least one sample is needed.
			n=data[0].Length;
			mu=new double[n];
			int i,j;
			for(j=0;j<n;j++) mu[j]=0.0;
			for(i=0;i<m;i++)
				for(j=0;j<n;j++) mu[j] += data[i][j];
			for(j=0;j<n;j++) mu[j] /= m;
			fill();
		}
		public override double kernel(double[] xi,double[] xj)
		{
			double sum=0.0;
			// Centring on the mean mu helps because Svm adds a constant 1 to each kernel value.
			for(int i=0;i<n;i++) sum += (xi[i]-mu[i])*(xj[i]-mu[i]);
			return sum;
		}
	} // end class

	public class Svmpolykernel: Svmgenkernel  //    a (a x.y + b)^d kernel
	{
		private int n;
		private double a,b,d;
		public Svmpolykernel(double[][] ddata, double[] yy,
			double aa, double bb, double dd)
			: base(yy, ddata)
		{
			n=data[0].Length; a=aa; b=bb; d=dd;
			fill();
		}
		public override double kernel(double[] xi,double[] xj)
		{
			double  sum=0.0;
			for(int i=0;i<n;i++) sum += xi[i]*xj[i];
			// With a non-integer d and a negative a*sum+b, Math.Pow returns NaN.
			return Math.Pow(a*sum+b,d);
		}
	} // end class

	public class Svmgausskernel: Svmgenkernel    //    a Gaussian kernel w/ std dev
	{
		private int n;
		private double sigma;
		public Svmgausskernel(double[][] ddata, double[]yy,
			double ssigma) : base(yy, ddata)
		{
			n=data[0].Length; sigma=ssigma;
			fill();
		}
		public override double kernel(double[] xi,double[] xj)
		{
			double sum=0;
			for(int i=0;i<n;i++) sum += (xi[i]-xj[i])*(xi[i]-xj[i]);
			// Values lie in (0,1] and equal 1 on the diagonal. sigma must be nonzero.
			return Math.Exp(-0.5*sum/(sigma*sigma));
		}
	} // end class
}
