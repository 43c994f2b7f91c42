using System;
using System.Windows.Forms;
namespace Science.Mathematics.PeldaRa3.InterpolationAndExtrapolation
{
	/// <summary>
	/// Curve_interp は、点列を通過する 2 次元および 3 次元スプライン曲線を計算し、その曲線に沿っての位置を、左 [0,1] から右 [0,1] の周期的座標系で計算する。
	///	MKS 座標の位置は、任意でよい。ptsin は、配列サイズが dim 掛ける n の点列を、その経路に沿って昇順に配列して入力する。
	/// 閉じたループの場合、「true」を close に設定する。
	/// Input : ptsin (n,dim), close.
	/// Output: f.interp(x) gives dim-dimensional position at 0 <= x <= 1.
	/// </summary>
	/// <remarks> Calls  Spline_interp</remarks>
	public class Curve_interp
	{
		private int		dim;
		private int		n;
		private int		iin;		//    iin = if close then 2*n else n, used in spline
		private bool	cls;		//    explicitly closed
		private double[,] pts;
		private double[]		s;		//    position along curve
		private double[]		ans;
		Spline_interp[]  srp;		// store dim splines for dim coordinates
		public Curve_interp(double[,] ptsin)			//    for open curves
		{
			this.MCurve_interp(ptsin,false);
		}
		public Curve_interp(double[,] ptsin,bool close) //    closed/open, close=true/false
		{
			this.MCurve_interp(ptsin,close);
		}
		private void MCurve_interp(double[,] ptsin,bool close)
		{
			// Rows of ptsin are points and columns are coordinates, so n is the point count and
			// dim the coordinate count.
			n 		= ptsin.GetLength(0); 
			dim		= ptsin.GetLength(1); 
			iin		= close ? 2*n : n;
			cls		= close;
			pts		= new double[dim,iin];
			s		= new double[iin];
			ans		= new double[dim];
			srp     = new Spline_interp[dim];
			// j = index of local points
			// k = index of the point packed at j
			// l = index of the point before k
			// kl = offset 0 if open, n/2 if closed
			int	j,k,l,kl;
			    // A closed curve is packed twice round, starting n/2 points back, so the spline
			    // has a full lap of neighbours on both sides of the loop seam and its ends fall
			    // away from the part that is used.
			    kl    = close ? n/2 : 0;
            s[0]  = 0;
//	find separation between successive end points (open) or central and
//	successive end points (closed)
			for(j=0;j<iin;j++)
			{
				// Example with n=4 closed: kl=2, and j=0..7 packs points 2,3,0,1,2,3,0,1.
				k=(j-kl+n)%n; //  k = (j-kl) mod n, start at kl depending on closed/open
				l=(k-1+n)%n;//  l = (k-1 +n) mod n
//	pack local points in pts, arrange order
				for(int ii=0;ii<dim;ii++) pts[ii,j]=ptsin[k,ii];
//	find incremental separations along curve passing thru pts
				if(j>0)
				{
					double[] tmp  = new double[ptsin.GetLength(1)];
					double[] tmp2 = new double[ptsin.GetLength(1)];
				for(int i = 0;i<ptsin.GetLength(1);i++)
					{
						tmp[i]    = ptsin[k,i];
						tmp2[i]	  = ptsin[l,i];
					}
				s[j] = s[j-1] + rad(tmp, tmp2);
					// Two coincident successive points give a zero step in s, which the spline
					// cannot use as a strictly increasing abscissa; a message box is shown
					// and construction stops with an exception.
					if(s[j] == s[j-1])
					{
						try{ 
							throw new Exception(); 
						}
						catch(Exception)
						{ 
							MessageBox.Show("error in Curve_interp", "Invalid method",
								MessageBoxButtons.OK, MessageBoxIcon.Error); 
							throw;
						}
					}
				}
			}
//	convert s to 0 <= s <= 1, distribute closed s around central point
//	the next line produces 0/0 for 1-point curve...
			double sMax;
			// For a closed curve one lap runs from s[kl] to s[kl+n], so after scaling s[kl]
			// becomes 0 and s[kl+n] becomes 1.
			if(close)
				sMax = s[kl+n]-s[kl];
			else 
				sMax = s[n-1]-s[0];
			double  sSav=s[kl];
			for(j=0;j<iin;j++) s[j]=(s[j]-sSav)/sMax;

//	for 2 or 3 dimensions, find natural spline polynomial coefficients
			for(int kk=0;kk<dim;kk++)
			{
				double[] dum = new double[pts.GetLength(1)];
				for(int ij=0;ij<dum.Length;ij++)
					dum[ij] = pts[kk,ij];
				// With fewer than 4 points fprime would index past the array; 1.0e99 is passed to
				// Spline_interp in its place for both end slopes.
				double ypi = iin < 4 ? 1.0e99 : fprime(s,pts,kk,0,   1);
				double ypf = iin < 4 ? 1.0e99 : fprime(s,pts,kk,iin-1,-1);
				srp[kk]= new Spline_interp(s,dum,ypi,ypf);
			}
		}


		public double [] interp(double t)
		{
 	// A closed curve is periodic in t, so only the fractional part is kept and any real t maps
 	// into [0,1).
 	if (cls)
 		t = t - Math.Floor(t);

		// The same ans array is returned on every call, so a caller that keeps it sees it
		// overwritten by the next interp call.
		for(int i=0;i<dim;i++) ans[i]=srp[i].interp(t);
		return ans;
	}

	/// <summary>
	/// Estimates dy/dx at index iin from four points stepping in direction pm (+1 forward, -1
	/// backward), using the derivative of the cubic through them; the s values must be distinct.
	/// </summary>
	private double fprime(double[] x,double[,] y,int j,int iin,int pm)
	{
		double a = x[iin] - x[iin+  pm];
		double b = x[iin] - x[iin+2*pm];
		double c = x[iin] - x[iin+3*pm];
		double d = a - b;
		double e = a - c;
		double f = b - c;
		return -a*b/(e*f*c)*y[j,iin+pm*3] + a*c/(d*b*f)*y[j,iin+pm*2] - b*c/(a*d*e)*y[j,iin+pm] + (1/a + 1/b + 1/c)*y[j,iin];  	
	}
	
	private double rad(double[] p1,double[] p2) //    find incremental separation
	{
		double d=0;
		for(int ii=0;ii<dim;ii++) d += Function.SQR(p1[ii]-p2[ii]);
		return Math.Sqrt(d);
	}
	}
}
