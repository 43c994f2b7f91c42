/*
 * Decodes one symbol by walking hcode's tree from node Nodemax, taking Right or Left for each bit
 * of code. Decoding starts at bit Nb and advances it.
 */
namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	class Hufdec
	{
		private int ich;
		public int Ich
		{
			get { return ich; }
		}

		private int nb;
		public int Nb
		{
			get { return nb; }
			set { nb = value; }
		}

		public Hufdec() { }
		public void hufdec(int[] code, int lcode, Huffcode hcode)
		{
			int l,node,nc;

			char[] bitor={'\x0001','\x0002','\x0004','\x0008','\x0010',' ','@','\x0080'};
			nc=hcode.Nodemax;
			for (;;) {
				// Bit nb lies in the 1-based byte l: nb=10 reads bit 2 of code[1].
				l=(nb >> 3)+1;
				if (l > lcode) { 
					ich=hcode.Nch; 
					return; 
				}  
				node=nb % 8;
				nb++;
				nc=((code[l-1] & bitor[node]) != 0 ? hcode.Right[nc-1] : hcode.Left[nc-1]);
				if (nc <= hcode.Nch) {
					ich=nc-1;
					return;
				}
			}
		}
	}
}
