/*
 * Computes a 16-bit CRC over len characters, starting from crc, or from jinit copied into both
 * bytes when jinit is 0 or more. Icrc1 fills a 256-entry table, and rchr reverses the bits of a
 * byte by using the nibble table it. When jrev is negative, the input bytes, the result, and the
 * starting register when jinit is negative are all bit-reversed.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	class Icrc
	{
		public Icrc()
		{
		}

		private ushort LOBYTE(ushort x) 
		{
			return (ushort) ((x) & 0xFF);
		}
		private ushort HIBYTE(ushort x) 
		{
			return (ushort) ((x) >> 8);
		}

		public ushort icrc(ushort crc, char[] bufptr, ulong len, int jinit, int jrev)
		{
			Icrc1 c = new Icrc1();
			ushort[] icrctb = new ushort[256];
			ushort init = (ushort) 0;
			char[] rchr = new char [256];
			ushort j;
			ushort cword = crc;
			int[] it = {0,8,4,12,2,10,6,14,1,9,5,13,3,11,7,15};
			// init is a local set to 0, so both tables are built on every call.
			if (init == 0) 
			{
				init = (ushort) 1;
				for (j = 0; j <= 255; j++) 
				{
					icrctb[j] = (ushort) c.icrc1((ushort) (j << 8),'\0');
					rchr[j] = (char) (it[j & 0xF] << 4 | it[j >> 4]);
				}
			}
			if (jinit >= (int) 0) cword = (ushort) (jinit | (jinit << 8));
			else if (jrev < 0) cword = (ushort) (rchr[HIBYTE(cword)] | rchr[LOBYTE(cword)] << 8);
			// Each char counts as one byte, its low byte, as the tables have 256 entries.
			for (ulong k = 0; k < len; k++) 
				cword = (ushort) (icrctb[(jrev < 0 ?  rchr[bufptr[k] & 0xFF] : bufptr[k] & 0xFF) ^ HIBYTE(cword)] ^ 
					LOBYTE(cword) << 8);
			return ((jrev) >= (int) 0 ? cword : (ushort) (rchr[HIBYTE(cword)] | rchr[LOBYTE(cword)] << 8));
		}
	}
}
