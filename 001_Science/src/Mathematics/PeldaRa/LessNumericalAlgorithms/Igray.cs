/*
 * Returns the Gray code of n when nis >= 0 (6 gives 5), and otherwise decodes it by XOR with
 * shifted copies (5 gives 6).
 */
namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	class Igray
	{
		public Igray(){
		}

		public ulong igray(ulong n, int nis){
			if(nis >= 0) return n^(n>>1);
			else{
				int ish = 1;
				ulong ns = n;
				ulong nss;
				for(;;){
					ns ^= (nss = ns >> ish);
					if(nss <= 1 || ish == 16) return ns;
					ish <<= 1;
				}
			}
		}
	}
}
