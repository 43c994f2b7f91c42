/*
 * Computes pi to n digits in multiple precision, with numbers held in char arrays at one digit per
 * element, and writes "pi=" and the decimal digits into Result. Square roots, products, sums and
 * an inverse from the Mp routines drive an iteration. Each pass multiplies the running product d2
 * by a new factor until the test below passes; Mp2dfr then converts d2's fraction to decimal.
 */
namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	class Mppi
	{

		private string result;
		public string Result
		{
			get { return result; }
		}

		private int IAOFF=48;

		public Mppi() { }
		public void mppi(int n)
		{
			LessNumericalAlgorithms.Mpops o=new LessNumericalAlgorithms.Mpops();
			PeldaRa3.LessNumericalAlgorithms.Mpmul mu=new PeldaRa3.LessNumericalAlgorithms.Mpmul();
			LessNumericalAlgorithms.Mpinv i=new LessNumericalAlgorithms.Mpinv();
			PeldaRa3.LessNumericalAlgorithms.Mp2dfr fo=new PeldaRa3.LessNumericalAlgorithms.Mp2dfr();
			LessNumericalAlgorithms.Mpsqrt q=new LessNumericalAlgorithms.Mpsqrt();
			int j=0,m=0; 
			char t; 
			char[] s=new char[n+1];
			char[] s2=new char[2*n];
			char[] x=new char[n];
			char[] y=new char[n];
			char[] pim4=new char[(2*n-2)+2];
			char[] d=new char[pim4.Length-2];
			char[] d1=new char[3*n];
			char[] d11=new char[d1.Length-2];
			char[] d2=new char[n+1];
			char[] d21=new char[d2.Length-1];

			pim4[0] = '\x0002';
			for (j=2;j<=n;j++) pim4[j-1] = '\0';
			q.mpsqrt(s,s,pim4,n,n);
			o.mpadd(d2,pim4,s,n);
			o.mplsh(d2,n);
			q.mpsqrt(x,y,s,n,n);
			o.mpmov(s2,x,n);
			for (;;) {
				o.mpadd(s,x,y,n);
				o.mpsdv2(s,s,n,2); 
				j=o.Remainder2; 
				q.mpsqrt(x,y,s,n,n);
				mu.mpmul(pim4,s2,x,n,n);
				o.mpadd2(pim4,pim4,y,n);
				s[0]++; 
				s2[0]++;
				i.mpinv(d1,s2,n,n);
				for (int k=0; k<pim4.Length-2;k++)
					d[k]=pim4[2+k];
				mu.mpmul(s2,d,d1,n,n);
				o.mplsh(s2,n);
				mu.mpmul(pim4,s,d1,n,n);
				// Digits 3 to n of pim4 must all equal t, one less than its second digit, and
				// digit n+1 must lie within 1 of t.
				t=(char) (pim4[1]-1);
				j=3;
				while (j<=n) {
					if (pim4[j-1] != t) break;
					j++;
				}
				m=pim4[n+1-1]-t;
				if (j <= n || m > 1 || m < -1) {
					for (int k=0;k<pim4.Length-2;k++)
						d[k]=pim4[1+k];
					mu.mpmul(d1,d2,d,n,n);
					o.mpmov2(d2,d1,n);
					continue;
				}
			result="pi=\r\n";
			// IAOFF (48, the code of '0') turns the leading digit into a character, which is
			// followed by the decimal point.
			d1[0]=(char) (d2[0]+IAOFF);
			d1[1]='.';
			m=t;
			for (int k=0;k<d2.Length-1;k++)
				d21[k]=d2[1+k];
			for (int k=0;k<d1.Length-2;k++)
				d11[k]=d1[2+k];
			// Mp2dfr works on arrays without their leading elements, so slices are copied in and
			// back out. fo.M is the count of decimal digits produced.
			fo.mp2dfr(d21,d11,n-1);
			for (int k=0;k<d2.Length-1;k++)
				d2[1+k]=d21[k];
			for (int k=0;k<d1.Length-2;k++)
				d1[2+k]=d11[k];
			
			m=fo.M;
			d1[m+3-1]='\0';
			for (int k=0;k<m+3-1;k++)
				result+=d1[k];
			return;
			}
		}
	}
}
