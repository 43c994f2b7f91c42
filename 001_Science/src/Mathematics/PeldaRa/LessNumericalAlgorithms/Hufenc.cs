/*
 * Appends the code for symbol ich to the byte buffer codep one bit at a time, starting at bit
 * position Nb. It leaves Nb just past the last bit, so repeated calls pack codes back to back.
 * Range errors only show a message box.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	/// <summary>
	/// Summary description for Hufenc.
	/// </summary>
	internal class Hufenc
	{
		private int nb;

		#region Class methods

		public int Nb
		{
			get
			{
				return nb;
			}

			set
			{
				nb = value;
			}
		}

		public Hufenc()
		{
		}
		
		public void hufenc(int ich, int[] codep, int lcode, Huffcode hcode)
		{
			int  i, j, ibit, nbyte;
			// mask[i] is 2 to the power i.
			ulong[] mask = new ulong[32] 
							{       1,         2,         4,         8,
										 16,        32,        64,       128,
										256,       512,      1024,      2048,
									   4096,      8192,     16384,     32768,
									  65536,    131072,    262144,    524288,
								    1048576,   2097152,   4194304,   8388608,
								   16777216,  33554432,  67108864, 134217728,
								  268435456, 536870912, 1073741824, 2147483648};

			j = ich + 1;
			if((j > hcode.Nch)||(j < 1))
			{
				try
				{
					throw new Exception();
				}
				catch (Exception k)
				{
					MessageBox.Show("ich out of range in hufenc.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
					
			
			// Bit count of the code. Bits are taken highest first, through mask[i-1] as i counts
			// down.
			i = hcode.Ncod[j - 1];

			for(;i >= 1; i--, nb++)
			{
				// For nb=10, nbyte is 2 and ibit is 2, so the value 4 is set in codep[1].
				nbyte = (nb >> 3) + 1;
				if(nbyte > lcode)
				{
					try
					{
						throw new Exception();
					}
					catch (Exception m)
					{
						MessageBox.Show("lcode too small in hufenc.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}

				ibit = nb%8;
				
				if(ibit == 0) codep[nbyte - 1] = 0;

				if((hcode.Icod[j - 1] & (long)mask[i - 1]) != 0)
				{
					ulong l = (ulong)codep[nbyte - 1];
					codep[nbyte - 1] = (int)(l | mask[ibit]);
				}
			}
		}

		#endregion
	}
}
