/*
 * Keeps a coding interval as two arrays of NWK base-nrad digits, ilob and iupb, and narrows it by
 * each symbol's share of a cumulative frequency table. The constructor builds the table and
 * messageinit must run before each message. Each codeone call then narrows the interval through
 * advance and writes the leading digits on which both bounds agree into code at lcd. decodeone
 * repeats the same narrowing from those digits. Symbol nch is an extra end symbol: coding it
 * writes out all remaining digits, and decoding it returns nch without advancing.
 */
using System;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	public class Arithcode
	{
		private int NWK=20;
		private int nch, nrad, ncum;
		private uint jdif, nc, minint;
		private uint[] ilob, iupb;
		private int[] ncumfq;
		public Arithcode(int[] nfreq, int nnch, int nnrad)
		{
			int j;
			nch=nnch;
			nrad=nnrad;
			ilob=new uint[NWK];
			iupb=new uint[NWK];
			ncumfq=new int[nch+2];
			
			if (nrad > 256) 
			{
				try 
				{
				throw new Exception();
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show("output radix must be <= 256 in Arithcode", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			// jdif is kept at or above minint so that jdif*nrad fits in 32 bits; for nrad=256,
			// minint is 16777215.
			minint=(uint)(0xffffffffL/nrad);
			
			ncumfq[0]=0;
			// Every symbol gets a count of at least 1, so no symbol's interval is empty. For
			// nfreq={3,0,2}, ncumfq becomes 0,3,4,6, then 7, and ncum is 7.
			for(j=1; j<=nch; j++) ncumfq[j]=ncumfq[j-1]+Math.Max(nfreq[j-1], 1);
			ncum=ncumfq[nch+1]=ncumfq[nch]+1;
		}
		
		
		/// <summary>
		/// For nrad=256 the loop stops at j=16 with jdif=2^32-1, so nc=16 and four active digits,
		/// 16 to 19, hold all nrad-1.
		/// </summary>
		public void messageinit()
		{
			int j;
			
			jdif=(uint)(nrad-1);
			for(j=NWK-1; j>=0; j--)
			{
				iupb[j]=(uint)(nrad-1);
				ilob[j]=0;
				nc=(uint)j;
				if(jdif > minint) return;
				jdif=jdif*(uint)nrad+(uint)(nrad-1);
			}
			try 
			{
			throw new Exception();
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show("NWK too small in arcode.", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}
		
		
		public void codeone(int ich, char[] code, ref int lcd)
		{
			if (ich > nch) 
			{
				try 
				{
				throw new Exception();
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show("bad ich in Arithcode", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					throw;
				}
			}
			advance(ich, code, ref lcd, 1);
		}
		
		
		public int decodeone(char[] code, ref int lcd)
		{
			int ich, jlo, jhi;
			uint j;

			// Rebuilds the offset of the received digits above the lower bound, from digit nc to
			// digit NWK-1.
			j=code[lcd]-ilob[nc];
			for(int kk=(int)nc+1; kk<NWK; kk++)
			{
				j *= (uint)nrad;
				j += (uint)(code[lcd+kk-(int)nc]-ilob[kk]);
			}
			
			jlo=0;
			jhi=nch+1;
			// Binary search for the largest symbol whose scaled cumulative boundary does not
			// exceed the offset.
			while(jhi-jlo>1)
			{
				uint mu = (uint)((jhi+jlo)>>1);
				if(j < multdiv(jdif, (uint)ncumfq[mu], (uint)ncum)) jhi=(int)mu;
				else jlo=(int)mu;
			}
			ich=jlo;
			if(ich!=nch)
				advance(ich, code, ref lcd, -1);
			return ich;
		}
		
		
		private void advance(int ich, char[] code, ref int lcd, int isign)
		{
			uint m;
			// multdiv scales the cumulative counts to the current width: jh is the symbol's upper
			// bound and jl its lower bound.
			uint jh = multdiv(jdif, (uint)ncumfq[ich+1], (uint)ncum);
			uint jl = multdiv(jdif, (uint)ncumfq[ich], (uint)ncum);
			jdif=jh-jl;
			// iupb must be computed before ilob is overwritten on the next line, because both
			// start from the old lower bound.
			arrsum(ilob, iupb, jh, NWK, (uint)nrad, nc);
			arrsum(ilob, ilob, jl, NWK, (uint)nrad, nc);
			for(m=nc; m<NWK; m++)
			{
				// For an ordinary symbol, output stops at the first digit where the bounds differ.
				// The end symbol writes every remaining digit.
				if(ich!=nch && iupb[m]!=ilob[m]) break;
				if(isign > 0) code[lcd]=(char)ilob[m];
				lcd=lcd+1;
			}
			if(m+1>NWK)
				return;
			nc=m;
			m=0;
			// Restores the width above minint. Each multiplication matches one leading digit that
			// has been written and is shifted out below.
			while(jdif<minint)
			{
				jdif *= (uint)nrad;
				m++;
			}
			if(m>nc)
			{
				try 
				{
				throw new Exception();
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show("NWK too small in arcode.", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			if(m!=0)
			{
				for(uint j=nc; j<NWK; j++)
				{
					iupb[j-m]=iupb[j];
					ilob[j-m]=ilob[j];
				}
			}
			nc-=m;
			for(uint j=(uint)(NWK-m); j<NWK; j++)
			{
				// Clears the digit slots freed at the low end by the shift.
				iupb[j]=ilob[j]=0;
			}
		}
		
		private uint multdiv(uint j, uint k, uint m)
		{
			// The product is formed in 64 bits so that jdif*count cannot overflow before the
			// division.
			return (uint)(((ulong)j*(ulong)k)/m);
		}
		
		/// <summary>
		/// Adds ja, written in base nrad, to the digits from nc to nwk-1 and carries upward. The
		/// top digit nc takes what is left of ja plus the carry, without reduction.
		/// </summary>
		private void arrsum(uint[] iin, uint[] iout, uint ja, int nwk, uint nrad, uint nc)
		{
			uint kcarry=0;
			for(uint j=(uint)(nwk-1); j>nc; j--)
			{
				uint jtmp=ja;
				ja/=nrad;
				iout[j]=iin[j]+(jtmp-ja*nrad)+kcarry;
				if(iout[j]>=nrad)
				{
					iout[j]-=nrad;
					kcarry=1;
				}
				else kcarry=0;
			}
			iout[nc]=iin[nc]+ja+kcarry;
		}
	}
}
