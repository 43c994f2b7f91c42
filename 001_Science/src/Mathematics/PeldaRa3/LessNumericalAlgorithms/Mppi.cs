/*
 * Computes pi to n multiprecision digits. Numbers are char arrays whose element 0 is the integer
 * part, and square-root, add, multiply and reciprocal steps repeat until the convergence test
 * passes. Offset slices such as scrt from index 2 are passed by copying them into the shorter
 * scru3, scrv and scrw arrays, and are copied back where the callee writes them. The final value
 * is converted by mp2dfr and stored in result.
 */
namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms {
	/// <summary>
	/// Program to find pi to n-digit accuracy.  Input is the number of digits n.  After
	/// the calculation of pi, result contains the results.
	/// </summary>
	public class Mppi {
		private string result;

		public Mppi() {}

		public string Result { get {return result;} }

		public void mppi(int n) {
			int ndata=48;
			MParith mp=new MParith();
			Mpmul mppmul=new Mpmul();
			Mpinv mpinv=new Mpinv();
			Mp2dfr mp2dfr=new Mp2dfr();
			Mpsqrt mpsqrt=new Mpsqrt();
			char[] x = new char[n+1];
			char[] scri = new char[2*n];
			char[] scrr = new char[n];
			char[] scrs = new char[n];
			char[] scrt= new char[2*n];
			char[] scrt3;
			char[] scru3 = new char[scrt.Length-2];
			char[] scru;
			char[] scrv;

			scrt3 = new char[3*n];
			char[] scrw = new char[scrt3.Length-2];
			scru = new char[n+1];
			scrv = new char[scru.Length-1];
			scrt[0]=(char)2;
			for (int j=2;j<=n;j++) scrt[j-1]=(char)0;
			mpsqrt.mpsqrt(x, x, scrt, n, n);
			mp.mpadd(scru, scrt, x, n);
			mp.mplsh(scru, n);
			mpsqrt.mpsqrt(scrr, scrs, x, n, n);
			mp.mpmov(scri, scrr, n);
			for (;;) {
				mp.mpadd(x, scrr, scrs, n);
				mp.mpsdv2(x, x, n, 2);
				mpsqrt.mpsqrt(scrr, scrs, x, n, n);
				mppmul.mpmul(scrt, scri, scrr, n, n);
				mp.mpadd2(scrt, scrt, scrs, n);
				// Incrementing element 0 adds 1 to the whole number.
				x[0]++;
				scri[0]++;
				mpinv.mpinv(scrt3, scri, n, n);
				for (int l=0;l<(scrt.Length-2);l++) scru3[l]=scrt[2+l];
				mppmul.mpmul(scri, scru3, scrt3, n, n);
				mp.mplsh(scri, n);
				mppmul.mpmul(scrt, x, scrt3, n, n);
				char cf=(char)(scrt[1]-1);
				int j;
				// The loop stops only when elements 2 through n-1 of scrt all equal cf, which is
				// one less than element 1, and element n is within 1 of cf. Otherwise scru is
				// multiplied by scrt shifted one place and the iteration continues.
				for (j=3; j<=n;j++) {
					if (scrt[j-1]!=cf) break;
				}
				int t=scrt[n+1-1]-cf;
				if (j <= n || t>1 || t<-1) {
					for (int l=0;l<(scrt.Length-2);l++) scru3[l]=scrt[1+l];
					mppmul.mpmul(scrt3, scru, scru3, n, n);
					mp.mpmov2(scru, scrt3, n);
				} else { // Once we are close enough, print the results.
					result="pi=\r\n";
					scrt3[0]=(char)(scru[0]+ndata);
					scrt3[1]='.';
					t=cf;


					for (int l=0;l<(scru.Length-1);l++) scrv[l]=scru[1+l];
					for (int l=0;l<(scrt3.Length-2);l++) scrw[l]=scrt3[2+l];
					mp2dfr.mp2dfr(scrv, scrw, n-1);
					for (int l=0;l<(scru.Length-1);l++) scru[1+l]=scrv[l];
					for (int l=0;l<(scrt3.Length-2);l++) scrt3[2+l]=scrw[l];
					t=mp2dfr.M;

					scrt3[t+3-1]='\0';
					// The output is the integer character, the point and the M digits from mp2dfr.
					// The '\0' at index t+2 is not copied.
					for (int j1=0; j1< t+3-1; j1++)
						result = result + scrt3[j1];
					return;
				}
			}
		}
	}
}
