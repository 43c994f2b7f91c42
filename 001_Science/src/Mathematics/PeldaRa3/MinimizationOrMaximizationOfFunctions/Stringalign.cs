using System;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	public class Stringalign
	{
		public string aout;
		public string bout;
		public string summary;
		
		public void stringalign(string ain, string bin, double mispen, double gappen, double skwpen)
		{
			char[] ain1=ain.ToCharArray();
			char[] bin1=bin.ToCharArray();
			// An alignment never exceeds lena+lenb columns. Slots past it stay '\0', so the output
			// strings always have that length.
			char[] aout1=new char[ain1.Length+bin1.Length];
			char[] bout1=new char[ain1.Length+bin1.Length];
			char[] summary1=new char[ain1.Length+bin1.Length];
			
			stringalign(ain1, bin1, mispen, gappen, skwpen, aout1, bout1, summary1);
			
			aout=bout=summary="";
			foreach(char n in aout1) aout+=n;
			foreach(char n in bout1) bout+=n;
			foreach(char n in summary1) summary+=n;
		}
		
		private void stringalign(char[] ain, char[] bin, double mispen, double gappen, double skwpen, char[] aout, char[] bout, char[] summary)
		{
			//align bin against ain. results placed in aout and bout, lined up so that at each
			//index they are are either the same or an indel in one of the strings occurs.
			//summary indicates whether mismatchingcharacters
			//aligned in aout and bout, or if there is an indel with this index, by having '='
			//if they match, '!' if they do not, and ' ' if an indel occurs. mispen=mismatched
			//pair penalty, gappen=indel penalty, skwpen=penalty at last position.
			
			int i, j, k;
			double v, h, d;
			int lena=ain.Length, lenb=bin.Length;
			double[,] r=new double[lena+1, lenb+1];
			r[0,0]=0.0;
			// Leading gaps cost skwpen, not gappen.
			for(i=1; i<=lena; i++) r[i,0]=r[i-1,0]+skwpen;
			for(i=1; i<=lenb; i++) r[0,i]=r[0,i-1]+skwpen;
			for(i=1; i<=lena; i++)
			{
				for(j=1; j<=lenb; j++)
				{
					// A gap in the last row or column is a trailing end gap and costs skwpen. A
					// match adds -1, so "AB" against "AB" gives r=-2.
					v=r[i-1, j]+((j==lenb)?skwpen:gappen);
					h=r[i, j-1]+((i==lena)?skwpen:gappen);
					d=r[i-1, j-1]+((ain[i-1]==bin[j-1])?-1.0:mispen);
					r[i,j]=Math.Min(Math.Min(v,h),d);
				}
			}
			
			i=lena;
			j=lenb;
			k=0;
			// Traceback recomputes the fill's three candidates, so these expressions must match
			// the fill exactly; 9.99e99 rules out moves off the table. Ties prefer the diagonal,
			// then horizontal over vertical.
			while(i>0 || j>0)
			{
				double v2=9.99e99, h2=9.99e99, d2=9.99e99;
				if(i>0) v2=r[i-1, j]+((j==lenb)?skwpen:gappen);
				if(j>0) h2=r[i, j-1]+((i==lena)?skwpen:gappen);
				if(i>0 && j>0) d2=r[i-1, j-1]+((ain[i-1]==bin[j-1])?-1.0:mispen);
				if(d2<=Math.Min(v2,h2))
				{
					summary[k]=(ain[i-1]==bin[j-1])?'=':'!';
					aout[k]=ain[i-1];
					bout[k++]=bin[j-1];
					i--;
					j--;
				}
				else if(v2<h2)
				{
					aout[k]=ain[i-1];
					bout[k]=' ';
					summary[k++]=' ';
					i--;
				}
				else
				{
					aout[k]=' ';
					bout[k]=bin[j-1];
					summary[k++]=' ';
					j--;
				}
			}
			// Columns came out from the end backward, so the first k are reversed in place.
			for(i=0; i<k/2; i++)
			{
				Function.SWAP(ref aout[i], ref aout[k-1-i]);
				Function.SWAP(ref bout[i], ref bout[k-1-i]);
				Function.SWAP(ref summary[i], ref summary[k-1-i]);
			}
			if(k<aout.Length && k<bout.Length && k<summary.Length)
				aout[k]=bout[k]=summary[k]=(char)0;
		}
	}
}
